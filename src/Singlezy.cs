//System命名空间中的-Activator-类，有一个方法叫做-CreateInstance<T>()-可以动态的创建对象
using System;

//在此类声明时，表示约束着类型是一个类，且有无参构造函数
public class Singlezy<T>where T: new()
{
    private static T instance;

    public static T GetInstance
    {
        get 
        {
            // The first access creates T through Activator and caches it in the static field, so
            // later calls return that same object.
            if (instance == null)
            {
                //创建出对象的实例
                instance = Activator.CreateInstance<T>();
            }
            return instance;
        }
        set
        {
            // Assigning null makes the next get create a fresh instance.
            instance = value;
        }
    }
}
