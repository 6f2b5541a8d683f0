/*
 * Base for UI screens: Start injects dependencies, and while the view is enabled it listens to the
 * generic click handler and passes the touched object to OnClick.
 */
using UnityEngine;
using IoC;

namespace View
{
	public abstract class AbstractView : MonoBehaviour 
	{
	   	public virtual void Start()
		{
			MonoInjection.Inject(this);
		}

		public virtual void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		}
		
		private void OnClickDelegate(GameObject obj)
		{
			// Clicks with no touched object, or while this component is disabled, are ignored.
			if(UICamera.currentTouch.current != null && this.enabled)
			{
				GameObject hit = UICamera.currentTouch.current;
				OnClick(hit);
			}
		}

		protected abstract void OnClick(GameObject hit);
	
		public virtual void OnDisable()
		{		
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}	
	}
}
