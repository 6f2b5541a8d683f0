/*
 * Rotates the object while one finger drags and eases it back to its starting rotation when no
 * drag is happening.
 */
using UnityEngine;
using StateManager.GameEvent;
using IoC;

namespace View.TreasureScreen
{
	public class TouchRotateItem : MonoBehaviour
	{
		private Quaternion startRotation;
		private float speed = 0.4f;

		public void Start()
		{
			startRotation = transform.rotation;
		}

		public void Update()
		{
			TouchDrag();
		}
	
		private void TouchDrag()
		{
			if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				Touch touch = Input.GetTouch(0);
				Vector2 deltaPos = touch.deltaPosition;

				// Horizontal drag turns the object around its local z axis and vertical drag
				// around x; with speed 0.4, a 10-pixel drag to the right turns it -4 degrees about
				// z.
				float y = -deltaPos.x * speed;
				float x =  deltaPos.y * speed;

				Vector3 rotate = new Vector3(x, 0f, y);
				transform.Rotate(rotate);
			}
			else
			{
				Quaternion rotation = transform.rotation;
				// The lerp factor is deltaTime times 0.4, about 0.007 per frame at 60 fps, so the
				// return is gradual.
				transform.rotation = Quaternion.Lerp(rotation, startRotation, Time.deltaTime * speed);
			}
		}
	
		private void MouseDrag()
		{
			if(Input.GetButton("Fire1"))
			{
				Vector3 mouse = Input.mousePosition;
	       		float y = -mouse.x * speed;
	       		float x = mouse.y * speed;
	   			Quaternion rotation = transform.rotation;
		        Quaternion toRotation = Quaternion.Euler(x, y, 0);
		        transform.rotation = Quaternion.Lerp(rotation, toRotation, Time.deltaTime * speed);
			}
		}
	}
}
