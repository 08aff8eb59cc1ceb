using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace Jalvevan.Server
{
	/*
	 * 
	 * Used to perform a www request that will automatically retry when finding 
	 * an error.  Good for use in places like fetching the server list at the
	 * start of a test where a short interruption in the net connection shouldn't
	 * fully cancel the test.
	 * 
	 * Each retry will be have a longer duration between.  A simple backoff
	 * policy.
	 * 
	 **/
	public class WWWRetriable
	{


		public delegate void OnSuccess(string content);
		public delegate void OnFailure(string errorString);


		private string url;

		private OnSuccess onSuccess = (content) => {};
		private OnFailure onFailure = (error) => {};

		private UnityEngine.MonoBehaviour behavior;

		private float retrySeconds = 1.0f;
		private int  retryMaxSeconds = 10;
		private float  retryIncreaseRate = 2.0f;

		private bool isCancelled = false;



		/**
		 * @params
		 * url: The web url to fetch the content
		 * behavior: A unity monobehavior to run the coroutine on.  
		 * OnSuccess: a delegate that is called passing the string content 
		 * of the succeeding www request.
		 * OnFailure: a delegate that is called passing the error string 
		 * from the WWW object
		 */
		public WWWRetriable(string url, MonoBehaviour behavior, OnSuccess success, OnFailure failure)
		{
			this.url = url;
			this.behavior = behavior;
			this.onSuccess = success;
			this.onFailure = failure;
		}

		public void Start()
		{
			behavior.StartCoroutine(WaitForRequest());
		}

		/**
		 * Cancels.  Note that this just cancels the progression of the coroutine.
		 * A www request may already be in progress and will get no further attempts.
		 * OnFailure and OnSuccess delegates are replaced with no-ops once this function is called.
		 * 
		 */
		public void Cancel()
		{
			this.isCancelled = true;
			this.onSuccess = (content) => {};
			this.onFailure = (error) => {};
		}



		/// <summary>
		/// Attempts never stop on their own; only Cancel ends the loop. onFailure runs after every
		/// failed attempt, not once.
		/// </summary>
		IEnumerator WaitForRequest()
		{
			// For a retry this runs after the delay, so a Cancel made during the wait stops it
			// here.
			if(isCancelled)
			{
				yield break;
			}

			Dictionary<string, string> headers = new Dictionary<string,string>();
			headers.Add("User-Agent", WWWUtil.GetUserAgentString());

			WWW www = new WWW(url, null, headers);
			yield return www;

			// hand errors
			if(!string.IsNullOrEmpty(www.error))
			{
				// Cancel may come while the request is in flight. The result is then dropped
				// without a callback.
				if(isCancelled)
				{
					www.Dispose();
					yield break;
				}

				onFailure(www.error);
				www.Dispose();

				// wait and retry
				yield return new WaitForSeconds(retrySeconds);
				// The delay grows by adding, not multiplying: waits are 1, 3, 5, 7 and 9 seconds,
				// then stay at 10.
				retrySeconds += retryIncreaseRate;
				// max seconds
				retrySeconds = Mathf.Min(retrySeconds, retryMaxSeconds);

				www = new WWW(url);
				// The retry is a new coroutine on the same instance, so the delay carries over. It
				// runs on behavior, so destroying or deactivating that object also stops retries.
				behavior.StartCoroutine(this.WaitForRequest());
				yield break;
			}

			// no error handle success
			if(isCancelled)
			{
				www.Dispose();
				yield break;
			}

			onSuccess(www.text);
			www.Dispose();
		}
	}
}
