/*
 * Data parsed by LitJson: the manifest's Version decides re-downloads, and LoadingItem reports one
 * progress step.
 */
using System.Collections.Generic;

namespace ILRuntimeAdapter
{
    // UpdateManifest.txt: {"Version":1,"Bundles":["scripts_p","prefab_p"]}
    public class UpdateManifest
    {
        public int Version;
        public List<string> Bundles = new List<string>();
    }

    public class LoadingItem
    {
        public int Index;
        public int Length;
    }
}
