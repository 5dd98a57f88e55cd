using UnityEngine;

/// <summary>
/// Attaching this script to a camera and specifying the points will allow you to contrain the camera to be within those bounds.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    /// <summary>
    /// If left empty, Start falls back to Camera.main; the world-space corners are projected
    /// through this camera.
    /// </summary>
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    private Camera mCam;

    private void Start ()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    private void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            // Screen y grows upward, so the bottom-right corner gives the lower edge. With a
            // 1000x500 screen, tl at (100,400) and br at (600,150), the rect is (0.1, 0.3, 0.5,
            // 0.5) and size is fullSize*0.5.
            Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

            Rect r = new Rect(tl.x / Screen.width, br.y / Screen.height,
                (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

            float size = fullSize * r.height;

            // Assigned only on change, so unchanged frames make no camera writes.
            if (r != mCam.rect) mCam.rect = r;
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
    }
}
