/*
 * Advert adapter whose initialize, show and hide calls forward to INetworkAdapter, while the
 * height is returned as 0 directly rather than from the base.
 */
using System.Windows;

namespace AlsaRel
{
    public class PubCenterAdapter : INetworkAdapter
    {
        public override void Initialize()
        {
            base.Initialize();
        }

        public override void ShowAdvert()
        {
            base.ShowAdvert();
        }

        public override void HideAdvert()
        {
            base.HideAdvert();
        }

        public override int GetAdvertHeight()
        {
            return 0;
        }
    }
}
