// Stand-in of TextMesh Pro (not the package): a text component whose text the host reads.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour, IConfigurable
    {
        public string text = "";

        void IConfigurable.Configure(string setting) { text = setting; }
    }
}
