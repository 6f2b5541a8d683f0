/*
 * Performs the HTTP exchange behind ISendMessage using Unity's WWW inside a coroutine. Both public
 * overloads build the URL by joining the server URL and the endpoint with plain concatenation, so
 * each endpoint must supply its own leading slash or leave it out. The overload with a body posts
 * UTF-8 JSON, and the other issues a GET. When the request finishes, the callback receives either
 * (false, error text) or (true, response body).
 */
using System.Collections;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

namespace Backend.Shared.Network
{
    public class SendMessageToServer : ISendMessage
    {
        public SendMessageToServer()
        {
        }

        #region ISendMessage implementation

        public void SendMessage(string json, string endpoint, Action<bool, string> callback)
        {
            var finalUrl = BuildVersion.GetServerUrl() + endpoint;

            var jsonUTF8 = Encoding.UTF8.GetBytes(json);
            var headers = new Dictionary<string, string>();
            headers.Add("Content-Type", "application/json");

            // Passing post data makes WWW send a POST rather than a GET.
            var www = new WWW(finalUrl, jsonUTF8, headers);
            Coroutiner.StartCoroutine (SendMessage(www, callback));
        }

        public void SendMessage(string endpoint, Action<bool, string> callback)
        {
            var finalUrl = BuildVersion.GetServerUrl() + endpoint;

            var www = new WWW(finalUrl);
            Coroutiner.StartCoroutine (SendMessage (www, callback));
        }

        private IEnumerator SendMessage(WWW www, Action<bool, string> callback)
        {
            yield return www;

            // With a null callback the result is dropped.
            if (www != null && callback != null)
            {
                if (www.error != null)
                {
                    callback(false, www.error);
                }
                else
                {
                    callback(true, www.text);
                }
            }
        }

        #endregion
    }
}
