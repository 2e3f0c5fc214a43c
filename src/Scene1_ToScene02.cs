/*
 * Starts loading "__02Scene" asynchronously when Start runs, then logs its load progress as a
 * percentage each frame until the load finishes.
 */
using UnityEngine;
using System.Collections;

public class Scene1_ToScene02 : MonoBehaviour
{
    //非同期動作情報
    private AsyncOperation async;

    //コルーチンStart
    private IEnumerator Start()
    {
        // progress runs from 0 to 1, so a value of 0.45 is logged as "45%".
        async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("__02Scene");

        //非同期シーンが完了したら進むを止める(Startコルーチンが)
        while (!async.isDone)
        {
            //進捗を表示
            Debug.Log(async.progress * 100f + "%");
            //次のフレームまで待つ
            yield return new WaitForSeconds(0f);
        }
        yield return async;

    }
}
