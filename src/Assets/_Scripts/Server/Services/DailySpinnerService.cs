/*
 * Calls the two daily free-spin endpoints of the server through BaseService.Call. Each is a
 * body-less GET with the user id appended to the path, and each gives back a CanSpinnDto.
 */
using Assets._Scripts.Server.Models.Basic;
using Assets._Scripts.Server.Models.Player;
using System;

namespace Assets._Scripts.Server.Services
{
    public class DailySpinnerService : BaseService
    {
        /// <summary>
        /// Each read builds a new service object; none is cached or shared.
        /// </summary>
        public static DailySpinnerService Instance
        {
            get { return new DailySpinnerService(); }
        }

        public void IsDailyFreeSpinnAvailable(long userid,
            Action<CanSpinnDto, PageDto<CanSpinnDto>> success, Action<Exception> error)
        {
            this.Call<CanSpinnDto, CanSpinnDto>(RequestType.Get, "v1/DailySpinner/IsDailyFreeSpinnAvailable/" + userid, null, success, error);
        }

        public void UseDailyFreeSpinn(long userid,
            Action<CanSpinnDto, PageDto<CanSpinnDto>> success, Action<Exception> error)
        {
            this.Call<CanSpinnDto, CanSpinnDto>(RequestType.Get, "v1/DailySpinner/useDailyFreeSpinn/" + userid, null, success, error);
        }
    }
}
