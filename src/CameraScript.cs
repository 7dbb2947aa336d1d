using UnityEngine;
using UnityEngine.UI;

public class CameraScript : MonoBehaviour
{
    public float perspectiveZoomSpeed = 0.005f;        // The rate of change of the field of view in perspective mode.
    public float orthoZoomSpeed = 0.005f;        // The rate of change of the orthographic size in orthographic mode.
    public float speed = 0.0001f;

    /// <summary>
    /// Two-finger touch pans or zooms the orthographic camera. A change in finger spread above 5
    /// pixels counts as a pinch.
    /// </summary>
    void Update()
    {
        if (Input.touchCount > 1)
        {
            // Only finger 0's phase is checked, so moving just the second finger does nothing.
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Store both touches.
                Touch touchZero = Input.GetTouch(0);
                Touch touchOne = Input.GetTouch(1);

                // Find the position in the previous frame of each touch.
                Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
                Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

                // Find the magnitude of the vector (the distance) between the touches in each frame.
                float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
                float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

                // Find the difference in the distances between each frame.
                float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

                // A spread change of 5 pixels or less is a pan, moving opposite to finger 0's
                // drag.
                if (!(Mathf.Abs(deltaMagnitudeDiff) > 5))
                {
                    Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
                    transform.Translate(-touchDeltaPosition.x * speed, -touchDeltaPosition.y * speed, 0);
                    // Pan limits move with zoom. At size 3.5, x stays in [-2.5, 10]; at size 5.5,
                    // in [-0.5, 12].
                    transform.position = new Vector3(Mathf.Clamp(transform.position.x, -2.5f + (GetComponent<Camera>().orthographicSize - 3.5f), 10.0f + (GetComponent<Camera>().orthographicSize - 3.5f)), Mathf.Clamp(transform.position.y, -11.0f + (GetComponent<Camera>().orthographicSize - 3.5f), 7.0f + (GetComponent<Camera>().orthographicSize - 3.5f)), transform.position.z);
                }
                else
                {
                    // A positive diff means the fingers closed, which raises the size (zooming
                    // out). Size is then kept within 3.5 to 5.5.
                    deltaMagnitudeDiff *= 0.1f;
                    GetComponent<Camera>().orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
                    GetComponent<Camera>().orthographicSize = Mathf.Clamp(GetComponent<Camera>().orthographicSize, 3.5f, 5.5f);
                }
            }

        }
    }
}
