// Stand-in for the Unity engine's WWW: a real HTTP request (GET without a body, POST with one).
// The game's fixed server addresses are never called: the request goes to the server that the
// setting GAME_SERVER_URL names (by default http://127.0.0.1:8765/), keeping the path. A
// coroutine that yields it resumes once the reply is in; on failure error is set.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		private readonly Task<HttpResponseMessage> request;
		private bool finished;
		private string errorValue;
		private string textValue;

		public WWW(string url) : this(url, null, null)
		{
		}

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = Redirect(url);
			HttpRequestMessage message = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, this.url);
			if (postData != null)
			{
				message.Content = new ByteArrayContent(postData);
			}
			if (headers != null)
			{
				foreach (KeyValuePair<string, string> header in headers)
				{
					if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value) && message.Content != null)
					{
						message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
					}
				}
			}
			request = client.SendAsync(message);
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		public string error
		{
			get
			{
				Wait();
				return errorValue;
			}
		}

		public string text
		{
			get
			{
				Wait();
				return textValue;
			}
		}

		/// <summary>Blocks until the reply is in: the frame that resumes the coroutine waits for
		/// it, so game time does not depend on the network's speed.</summary>
		internal void Wait()
		{
			if (finished) return;
			finished = true;
			try
			{
				HttpResponseMessage response = request.GetAwaiter().GetResult();
				textValue = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode)
				{
					errorValue = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				errorValue = e.GetBaseException().Message;
				textValue = "";
			}
		}

		private static string Redirect(string url)
		{
			string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:8765/";
			Uri original = new Uri(url);
			return server.TrimEnd('/') + original.PathAndQuery;
		}
	}
}
