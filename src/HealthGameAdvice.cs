/*
 * Keeps the current scene on screen for two seconds while the next scene in build order loads in
 * the background. It then lets that scene activate and calls the Android method "begain". For
 * example, a scene at build index 2 loads index 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HealthGameAdvice : MonoBehaviour
{
    //异步加载对象
    private AsyncOperation async;

    void Start()
    {
        StartCoroutine(Load());
    }

    //延时加载
    IEnumerator Load()
    {
        //设置异步加载对象
        async = SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex+1);
        //设置异步加载不能自动激活,当加载完成的时候,要手动设置成true，才会激活跳转其他的场景
        async.allowSceneActivation = false;

        Debug.Log("等待两秒");
        yield return new WaitForSeconds(2);

        //加载完成以后（不代表页面显示）。需要一点一点的过渡，直到总的进度条显示为1，就代表页面加载加载完成过渡到显示页面
        async.allowSceneActivation = true;

        Singlezy<CallAndroid>.GetInstance.CallingAndroid("begain");
    }

    void Update()
    {
         
    }
}
