/*
 * Declares the asynchronous contract for login checks, password change, refresh-token update and
 * user lookup; every member returns a Task.
 */
using ELVABEX.Web.API.Models.Dao;
using ELVABEX.Web.API.Models.Entities.LoginModels;
using ELVABEX.Web.API.Models.Model.UserModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ELVABEX.Web.API.Repository.Contract
{
    public interface IUserRepository
    {
        /// <summary>
        /// ValidateUser and AuthenticateUsers take the same LoginModel yet return different types,
        /// UserMaster and LoginValidateRes.
        /// </summary>
        Task<UserMaster> ValidateUser(LoginModel loginModel);


        Task<LoginValidateRes> AuthenticateUsers(LoginModel model);

        Task<string> ChangePassword(PasswordChangeModel passwordChange);

        Task<string> UpdateRefreshToken(UserDaoModel userModel);

        #region User Master
        Task<IEnumerable<UserMaster>> GetUserDetails(UserMaster model);
        Task<IEnumerable<UserMaster>> SearchUser(UserSearchModel userSearch);
        #endregion
    }
}
