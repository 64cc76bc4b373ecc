/*
 * Gives callers one shared object through which they request purchases, price lookups and
 * restores, and subscribe to success, failure and data-received events.
 */
namespace AlsaRel
{
    public class AVWP8InAppPurchase
    {
        private static AVWP8InAppPurchase _Instance;
        public static AVWP8InAppPurchase Instance
        {
            get
            {
                // The object is created on the first read of Instance, and every later read
                // returns that same object.
                if (_Instance == null)
                {
                    _Instance = new AVWP8InAppPurchase();
                }
                return _Instance;
            }
        }
        
       
        
        public void RequestPurchase(string productID) {  }
        public void RequestPurchasePrices() { }
        public void RestorePurchases() { }

        /// Event Handlers 
        public event InAppPurchaseDelegate OnInAppPurchaseSuccess;
        public event InAppPurchaseDelegate OnInAppPurchaseFailed;
        public event InAppPurchaseDelegate OnInAppPurchaseDataReceived;
    }
}
