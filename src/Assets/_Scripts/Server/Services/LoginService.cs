using Assets._Scripts.Server.Models.Basic;
using Assets._Scripts.Server.Models.Player;
using System;

namespace Assets._Scripts.Server.Services
{
    public class LoginService : BaseService
    {
        public static LoginService Instance
        {
            get { return new LoginService(); }
        }

        public void Login(SafePlayerDto safeplayerdto, Action<TokenDto, PageDto<TokenDto>> success, Action<Exception> error, bool validate = false)
        {
            Call(RequestType.Post, "v1/Player/login", safeplayerdto, success, error, validate);
        }
    }
}
