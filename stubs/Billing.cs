// Stand-in for the billing plug-in (Prime31 GoogleIAB). No store can be reached here: every
// purchase is recorded and answered unpaid. Only a test's own call may set answerPaid.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class GoogleIAB
	{
		public static bool answerPaid;
		public static readonly List<string> requests = new List<string>();
		public static event Action<string> purchaseSucceeded;

		public static void purchaseProduct(string sku, string developerPayload)
		{
			requests.Add(sku);
			if (answerPaid) purchaseSucceeded?.Invoke(sku);
		}
	}
}
