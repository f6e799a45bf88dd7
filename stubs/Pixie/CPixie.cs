// Stand-in for the licence library Braveren.Pixie, the maker's own library that asks a licence
// server. No registry serves it and no licence server is here, so it always refuses: it hands back
// no product id and answers false for every codec.
namespace Braveren.Pixie
{
    /// <summary>
    /// Licence queries for the codec features.
    /// </summary>
    public class CPixie
    {
        public void PixieInit()
        {
        }

        public void GetProductID(ref string productId)
        {
            productId = "";
        }

        public bool IsFeatureMP3(bool bValue) { return false; }
        public bool IsFeatureMPEG2(bool bValue) { return false; }
        public bool IsFeatureMPEG4(bool bValue) { return false; }
        public bool IsFeatureH264(bool bValue) { return false; }
        public bool IsFeatureAC3(bool bValue) { return false; }
        public bool IsFeatureDolby2(bool bValue) { return false; }
        public bool IsFeatureDolby51(bool bValue) { return false; }
        public bool IsFeatureAMR(bool bValue) { return false; }

        public void PixieFree()
        {
        }
    }
}
