// Stand-in for Plugin.StoreReview, which is not served here: prints the store's review page that a phone would open.
using System;

namespace Plugin.StoreReview
{
	public class CrossStoreReview
	{
		public static CrossStoreReview Current { get; } = new CrossStoreReview();

		/// <summary>
		/// Prints the link only; Plugin.StoreReview opens the store.
		/// </summary>
		public void OpenStoreReviewPage(string appId)
		{
			Console.WriteLine("Store review page opens market://details?id=" + appId);
		}
	}
}
