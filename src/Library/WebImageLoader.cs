/*
 * Start launches two independent WWW coroutines. One downloads imageUrl and puts the texture on
 * this object's renderer material. The other downloads linkTextUrl and keeps the response text in
 * _openUrl. Clicking the object opens that text as a URL. A click before the text download
 * finishes, or after it failed, does nothing. Either download ends silently on error.
 */
using UnityEngine;
using System.Collections;

namespace Library
{
    /**
     * @brief ウェブ上の画像を取得してテクスチャにセットするスクリプト
     */
    public class WebImageLoader : MonoBehaviour 
    {
        public string imageUrl = null;
        public string linkTextUrl = null;

        /// <summary>
        /// Stays empty until LoadUrlText succeeds, and OnMouseDown treats empty as no link.
        /// </summary>
        private string _openUrl = string.Empty;

        public IEnumerator LoadTexture() 
        {
            WWW www = new WWW( imageUrl );
            yield return www;

            // エラーがあった場合は処理終了
            if( !string.IsNullOrEmpty( www.error ) )
            {
                yield break; 
            }

            // テクスチャをセット
            if( renderer != null )
            {
                renderer.material.mainTexture = www.texture;
            }
        }

        public IEnumerator LoadUrlText()
        {
            WWW www = new WWW( linkTextUrl );
            yield return www;

            // エラーがあった場合は処理終了
            if( !string.IsNullOrEmpty( www.error ) )
            {
                yield break; 
            }

            _openUrl = www.text;
        }

        void Start()
        {
            StartCoroutine( LoadTexture() );
            StartCoroutine( LoadUrlText() );
        }

        void OnMouseDown()
        {
            // urlが見つからない場合は処理終了
            if( string.IsNullOrEmpty( _openUrl ) )
            {
                return;
            }

            // リンク先を開く
            Application.OpenURL( _openUrl );
        }
    }
}
