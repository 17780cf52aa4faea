using UnityEngine;

/// <summary>
/// Touch camera: one finger pans the parent, two fingers pinch-zoom, and the rotation is forced
/// every LateUpdate.
/// </summary>
public class TouchCameraC : MonoBehaviour
{
	//THE MAXIMUM ORTHOGRAPHIC SIZE OF THE COUCH FOR ZOOMING
	public float ortoStartValue;

	int LoadedLevelID;

	// The speed of the zoom, viewable in the inspector
	public float perspectiveZoomSpeed = 0.1f;
	// The speed of the zoom, viewable in the inspector
	public float orthoZoomSpeed = 0.01f;

	// A reference the the camera this script is attached to
	// viewable in the inspector
	public Camera cam;

    bool touching;
    bool pinching;

	//MOVE SPEED
	public float speed = 5.5f;

    Quaternion rotation;

    void Awake()
    {
        // This is roughly 90° about X, pointing the camera straight down; LateUpdate reapplies it
        // every frame.
        rotation = new Quaternion(0.7f, 0f, 0f, 0.7f);
    }

    // Use this for initialization
    public void Start()
    {
		//MAPNAME
		LoadedLevelID = Application.loadedLevel;

        // Set our reference to the camera this script is attached to
        cam = GetComponent<Camera>();

        //MAPBORDERS
        MapBorders();

        //ORTO VALUES FOR EACH MAP
        if (LoadedLevelID == 1)
        {
            //DRUGSTORE
			ortoStartValue = 45.93f;
        }
        // Scene indices outside 1 to 6 keep the inspector value as the zoom-out limit.
        if (LoadedLevelID == 2)
        {
            //DETROIT
			ortoStartValue = 45.93f;
        }
        if (LoadedLevelID == 3)
        {
            //DOWNTOWN
			ortoStartValue = 45.93f;
        }
		if (LoadedLevelID == 4)
		{
			//ARMORY
			ortoStartValue = 59.9f;
		}
		if (LoadedLevelID == 5)
		{
			//HOMEBASE
			ortoStartValue = 66.4f;
		}
		if (LoadedLevelID == 6)
		{
			//WOODS
			ortoStartValue = 71.8f;
		}
    }

    // Every frame
    void LateUpdate()
    {
        transform.rotation = rotation;
    }

    public void Update()
    {
		if (Input.touchCount > 0)
		{
			//MOVING THE CAMERA VIA TOUCHES
			if (Input.GetTouch(0).phase == TouchPhase.Moved) {
				Vector2 deltaPosition =	Input.GetTouch(0).deltaPosition;
				// Moves opposite the finger on X and Z so the map follows the drag. During a
				// pinch, the first finger also pans.
				transform.parent.position += new Vector3 (-deltaPosition.x, 0, -deltaPosition.y) * speed * Time.deltaTime;
			}
		}	

		//ZOOMING

        // If there are two touches on the device...
        if (Input.touchCount == 2)
        {
            // Store both touches.
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            // Closing the fingers zooms out. A spread going from 300 px to 200 px gives a
            // difference of +100, which adds 1 to the orthographic size at 0.01.
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            // If the camera is orthographic...
            if (cam.orthographic)
            {
                // ... change the orthographic size based on the change in distance between the touches.
                cam.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
                // Keep the orthographic size between 17 and the map's maximum.
                cam.orthographicSize = Mathf.Max(cam.orthographicSize, 17f);
                // If ortoStartValue is below 17, this Min runs last and wins.
                cam.orthographicSize = Mathf.Min(cam.orthographicSize, ortoStartValue);

                
            }
            else
            {
                // Otherwise change the field of view based on the change in distance between the touches.
                cam.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;

                // Clamp the field of view to make sure it's between 0 and 180.
                cam.fieldOfView = Mathf.Clamp(cam.fieldOfView, 0.1f, 179.9f);
            }
        }
    }

    /// <summary>
    /// Only scene 1 gets a start position, so this must run after LoadedLevelID is set.
    /// </summary>
    public void MapBorders()
    {
        //DRUGSTORE
        if (LoadedLevelID == 1)
        {
            transform.position = new Vector3(161.78f, 48, 193.3f);
        }
    }
}
