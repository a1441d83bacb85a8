/*
 * Fetches the server's clock from "v1/time" as a ServerTimeDto. There is no static Instance, so
 * callers construct this service directly.
 */
using Assets._Scripts.Server.Models.Basic;
using System;
using Assets._Scripts.Server.Models.Utils;

namespace Assets._Scripts.Server.Services
{
    public class ServerTimeService : BaseService
    {
        public void GetServerTime(Action<ServerTimeDto, PageDto<ServerTimeDto>> success, Action<Exception> error)
        {
            Call<ServerTimeDto, ServerTimeDto>(RequestType.Get, "v1/time", null, success, error);
        }
    }
}
