/*
 * Sends requests to the general API and delivers parsed replies through success and error
 * callbacks. Call spawns a thread running WebCallForThread, which may validate the entity and then
 * posts it through RestApi.Instance under CSSettings.ApiPath. It reads the reply both as one
 * entity and as a page. WebCallForCoroutine does the same work inside a Unity coroutine with
 * UnityWebRequest and raises an error when the reply carries HasError. A null error callback
 * silently drops failures.
 */
using Assets._Scripts.Server.Models.Basic;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;

namespace Assets._Scripts.Server.Services
{
    public abstract class BaseService
    {
        protected void Call<T, K>(RequestType requestType, string path, T entity, Action<K, PageDto<K>> success, Action<Exception> error, bool validate = false)
            where T : BaseDto
            where K : BaseDto
        {
            // Callbacks fire on this new thread rather than Unity's main thread.
            Thread newThread = new Thread(() => WebCallForThread<T, K>(requestType, path, entity, success, error, validate));
            newThread.Start();
        }

        private void WebCallForThread<T, K>(RequestType requestType, string path, T entity, Action<K, PageDto<K>> success, Action<Exception> error, bool validate = false)
            where T : BaseDto
            where K : BaseDto
        {
            // Exceptions from validation, sending, parsing and the success handler itself all land
            // in the catch below.
            try
            {
                if (validate && entity != null)
                {
                    entity.Validate();
                }

                var result = RestApi.Instance.Send(requestType, CSSettings.ApiPath + path, entity);
                var response = JsonConvert.DeserializeObject<Response<K>>(result);
                // Both parses read the same text, and both entities reach the callback, so the
                // caller chooses which shape to use.
                var page = JsonConvert.DeserializeObject<Response<PageDto<K>>>(result);

                if (success != null)
                {
                    success(response.Entity, page.Entity);
                }
            }
            catch (Exception exp)
            {
                if (error != null)
                {
                    error(exp);
                }
            }
        }

        private IEnumerator WebCallForCoroutine<T, K>(RequestType requestType, string path, T entity, Action<K, PageDto<K>> successAction, Action<Exception> errorAction, bool validate = false)
            where T : BaseDto
            where K : BaseDto
        {
            // This check sits outside the try, so its exception leaves the coroutine rather than
            // calling errorAction.
            if (validate && entity != null)
            {
                entity.Validate();
            }

            var request = new UnityWebRequest(CSSettings.ApiPath + path);
            // Any request type other than Get is sent as POST.
            if (requestType == RequestType.Get)
            {
                request.method = "GET";
            }
            else
            {
                request.method = "POST";
            }

            if (entity != null)
            {
                // A body is attached only for a non-null entity, and it is wrapped in Request<T>.
                var jsonData = JsonConvert.SerializeObject(new Request<T>() { Entity = entity });
                var bytes = System.Text.Encoding.UTF8.GetBytes(jsonData);
                request.uploadHandler = new UploadHandlerRaw(bytes);
                request.SetRequestHeader("Content-Type", "application/json");
            }

            request.downloadHandler = new DownloadHandlerBuffer();

            yield return request.Send();
            // Waits in 0.01-second steps until isDone is true.
            while (!request.isDone)
            {
                yield return new WaitForSeconds(0.01f);
            }

            try
            {
                string result = request.downloadHandler.text;
                // The reply is first parsed only to read HasError. When HasError is set, the Error
                // text is thrown and ends up in errorAction.
                Response<EmptyDto> err = JsonConvert.DeserializeObject<Response<EmptyDto>>( result );
                if( err != null && err.HasError )
                    throw new Exception( err.Error );
                Response<K> response = JsonConvert.DeserializeObject<Response<K>>( result );
                Response<PageDto<K>> page = JsonConvert.DeserializeObject<Response<PageDto<K>>>( result );

                if (successAction != null)
                {
                    successAction(response.Entity, page.Entity);
                }
            }
            catch (Exception exp)
            {
                if (errorAction != null)
                {
                    errorAction(exp);
                }
            }
        }

    }
}
