/*
 * Shows a loading UI and loads the "Game" scene asynchronously as soon as this component starts.
 * Activation of the new scene is held back until loading is nearly complete and the player presses
 * Space. Meanwhile a slider shows the progress and a text shows the status.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

namespace Assets._Scripts.Services.Installer
{
    class LoadScene : MonoBehaviour
    {
        AsyncOperation sceneAO;

        [SerializeField]
        GameObject loadingUI;

        [SerializeField]
        Slider loadingProgbar;

        [SerializeField]
        Text loadingText;

        /// <summary>
        /// While activation is held, Unity stops reporting progress at 0.9, so reaching this value
        /// means the scene is ready except for activation.
        /// </summary>
        const float LOAD_READY_PERCENTAGE = 0.9f;

        

        public void Start()
        {
            ChangeScene("Game");
        }

        public void ChangeScene(string sceneName)
        {
            loadingUI.SetActive(true);
            loadingText.text = "LOADING...";
            StartCoroutine(LoadingSceneRealProgress(sceneName));
        }

        IEnumerator LoadingSceneRealProgress(string sceneName)
        {
            // The one-second wait gives the loading UI a moment on screen before the load starts.
            yield return new WaitForSeconds(1);

            sceneAO = SceneManager.LoadSceneAsync(sceneName);

            // 로딩이 완료되면 바로 씬을 바꾸지 않도록 설정
            sceneAO.allowSceneActivation = false;

            // isDone stays false until activation is allowed, so the loop keeps running every
            // frame while it waits for Space.
            while (!sceneAO.isDone)
            {
                // 로딩 Percentage 반영
                loadingProgbar.value = sceneAO.progress;

                // sceneAO.progress 값은 0.9 가 최대값임
                if (sceneAO.progress >= LOAD_READY_PERCENTAGE)
                {
                    // 게이지가 Full
                    loadingProgbar.value = 1;

                    // 사용자에게 Key 입력을 요구
                    loadingText.text = "PRESS SPACE TO CONTINUE";

                    // GetKeyDown is true only in the frame the key goes down, which is why this
                    // check has to run again on every iteration.
                    if (Input.GetKeyDown(KeyCode.Space))
                    {
                        // Scene의 로딩이 바로 종료되도록 설정
                        sceneAO.allowSceneActivation = true;
                    }
                }
                Debug.Log(sceneAO.progress);
                yield return null;
            }
        }
    }
}
