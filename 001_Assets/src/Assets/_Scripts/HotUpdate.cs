/*
 * Updates asset bundles from the configured UpdateUrl into the streaming assets path, with a
 * progress bar and a retry dialog. Start wires the dialog buttons (OK hides the dialog and sets
 * tryContinue, Cancel quits) and then runs RunUpdate as a coroutine. On success scene 1 loads. On
 * error the dialog reappears, and AssetBundleUpdate gets a TryContinue check that reads
 * tryContinue.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ILRuntimeAdapter;

namespace ILRuntimeAdapter
{
    public class HotUpdate : MonoBehaviour
    {
        private bool tryContinue = false;

        public void Start()
        {
            var dialog = transform.Find("Dialog");
            var btn = dialog.Find("btnOk").GetComponent<Button>();
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                tryContinue = true;
                dialog.gameObject.SetActive(false);
            });

            dialog.Find("btnCancel").GetComponent<Button>().onClick.AddListener(() =>
            {
                Application.Quit();
            });
            StartCoroutine(RunUpdate());
        }

        public IEnumerator RunUpdate()
        {
         
            var updateUrl = ServerConfig.Get("UpdateUrl");
            var assetBundleUpdate = new AssetBundleUpdate(updateUrl, Application.streamingAssetsPath);
            var progressImage = transform.Find("pgsDownloader/val").GetComponent<Image>();
            yield return assetBundleUpdate.Start(loadingItem =>
                {
                    // Index is zero-based, so item 0 of 4 fills 0.25 and the last item fills the
                    // bar.
                    var p = (loadingItem.Index + 1) * 1.0 / loadingItem.Length;
                    progressImage.fillAmount = (float)p;
                }, () => { SceneManager.LoadScene(1); },
                err =>
                {
                    Debug.Log(err);
                    // Cleared on each error so TryContinue stays false until OK is pressed again.
                    tryContinue = false;
                    transform.Find("Dialog").gameObject.SetActive(true);
                    assetBundleUpdate.TryContinue = () => tryContinue;
                });
        }
    }
}
