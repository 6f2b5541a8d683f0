/*
 * Base class for screen presentations. The constructor subscribes SetScreen to SCREENS_SET, and
 * subclasses override it to assign screen and analyticsScreen. DisplayScreen then logs that
 * analytics name and activates that screen through ScreenModel. The class also keeps a per-name
 * list of parameterless callbacks, which views register and subclasses fire with UpdateProperty.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using IoC;

public abstract class AbstractPresentation
{
    [Inject]
    public ScreenModel screenModel
    {
        protected get;
        set;
    }

    [Inject]
    public IAnalytics analytics
    {
        protected get;
        set;
    }

    public AbstractPresentation()
    {
        // The subscription goes through the virtual SetScreen, so a subclass override is what runs
        // when SCREENS_SET is broadcast.
        Messenger.AddListener("SCREENS_SET", SetScreen);
    }

    protected virtual void SetScreen()
    { 
    
    }

    /// <summary>
    /// Uses screen and analyticsScreen as last assigned by SetScreen; before SCREENS_SET both are
    /// still null.
    /// </summary>
    protected virtual void DisplayScreen()
    {
        analytics.LogEvent(analyticsScreen);
        screenModel.SetCurrentScreenActive(screen);
    }

    /// <summary>
    /// The null check lets a hide message arriving before SCREENS_SET assigns the screen pass
    /// harmlessly.
    /// </summary>
    protected virtual void HideScreen()
    {
        if(screen != null)
        {
            screen.SetActive(false);
        }
    }

    protected GameObject screen
    {
        private get;
        set;
    }

    protected string analyticsScreen
    {
        private get;
        set;
    }

    public Action<string> propertyUpdate;
    private Dictionary<string, List<Action>> callbackDictionary;

    /// <summary>
    /// The dictionary is created lazily on the first registration. Registering the same callback
    /// twice adds it twice, so it then runs twice per update.
    /// </summary>
    public void RegisterPropertyUpdate(string type, Action callback)
    {
        if(callbackDictionary == null)
        {
            callbackDictionary = new Dictionary<string, List<Action>>();
        }
        if(!callbackDictionary.ContainsKey(type))
        {
            callbackDictionary[type] = new List<Action>();
        }
        callbackDictionary[type].Add(callback);
    }

    /// <summary>
    /// Runs the callbacks for type in registration order; a type that was never registered is
    /// ignored.
    /// </summary>
    protected void UpdateProperty(string type)
    {
        if(callbackDictionary != null && callbackDictionary.ContainsKey(type))
        {
            if(callbackDictionary[type] != null)
            {
                for(int i = 0; i < callbackDictionary[type].Count; i++)
                {
                    callbackDictionary[type][i].Invoke();
                }                
            }
            else
            {
                // A null list for a key is removed rather than invoked.
                callbackDictionary.Remove(type);
            }
        }
    }
}
