/*
 * Runs credential checks, password changes, refresh-token updates and user lookups through stored
 * procedures on the default connection. Each public method builds Dapper parameters and calls the
 * private Query. Query opens and disposes its own connection, logs failures under the calling
 * method's name and rethrows. Credential checks go through CheckCredential and keep only the first
 * row; the two updates read their outcome from an @Message output parameter.
 */
using Dapper;
using ELVABEX.Web.API.Models.Dao;
using ELVABEX.Web.API.Models.Entities.LoginModels;
using ELVABEX.Web.API.Models.Model.UserModel;
using ELVABEX.Web.API.Repository.Constants;
using ELVABEX.Web.API.Repository.Contract;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ELVABEX.Web.API.Repository.Implementation
{
    public class UserRepository : BaseRepository, IUserRepository
    {
        public UserRepository(ELVABEXDbContext dbContext, ILogger<UserRepository> logger) : base(dbContext, logger)
        {
        }

        /// <summary>
        /// Unlike MasterRepository.Query, this method offers no choice of connection: every call
        /// uses CreateConnection.
        /// </summary>
        private async Task<IEnumerable<T>> Query<T>(string procedureName, DynamicParameters parameters, [CallerMemberName] string method = null)
        {
            try
            {
                using (IDbConnection connection = _dbContext.CreateConnection())
                {
                    var lst = await connection.QueryAsync<T>(procedureName, parameters, commandType: CommandType.StoredProcedure);
                    return lst.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception UserRepository." + method);
                throw;
            }
        }

        /// <summary>
        /// ValidateUser and AuthenticateUsers both pass UserName and Password through here; they
        /// differ only in the procedure and the result type.
        /// </summary>
        private async Task<T> CheckCredential<T>(string procedureName, LoginModel model, [CallerMemberName] string method = null)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@UserName", model.UserName, DbType.String, ParameterDirection.Input);
            parameters.Add("@Password", model.Password, DbType.String, ParameterDirection.Input);
            // FirstOrDefault keeps the first row, drops any extra rows, and gives default(T) when
            // there are none. method is forwarded, so a failure logs as ValidateUser or
            // AuthenticateUsers rather than CheckCredential.
            return (await Query<T>(procedureName, parameters, method)).FirstOrDefault();
        }

        public Task<UserMaster> ValidateUser(LoginModel loginModel) => CheckCredential<UserMaster>(StoredProcedure.ValidateUser, loginModel);

        public Task<LoginValidateRes> AuthenticateUsers(LoginModel model) => CheckCredential<LoginValidateRes>(StoredProcedure.AuthenticateUsers, model);

        public async Task<string> ChangePassword(PasswordChangeModel passwordChange)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@UserName", passwordChange.UserName, DbType.String, ParameterDirection.Input);
            parameters.Add("@OldPassword", passwordChange.OldPassword, DbType.String, ParameterDirection.Input);
            parameters.Add("@NewPassword", passwordChange.NewPassword, DbType.String, ParameterDirection.Input);
            // The output parameter must be added before the call and read only after it finishes;
            // its size bounds the message at 100 characters.
            parameters.Add("@Message", dbType: DbType.String, direction: ParameterDirection.Output, size: 100);
            // Any rows from the procedure are ignored; the caller gets only the message text.
            await Query<object>(StoredProcedure.ChangePassword, parameters);
            return parameters.Get<string>("@Message");
        }

        public async Task<string> UpdateRefreshToken(UserDaoModel userModel)
        {
            var parameters = new DynamicParameters();
            // Only UserId and the RefreshToken are sent; the message is read back the same way as
            // in ChangePassword.
            parameters.Add("@UserId", userModel.UserId, DbType.Int32, ParameterDirection.Input);
            parameters.Add("@RefreshToken", userModel.RefreshToken, DbType.String, ParameterDirection.Input);
            parameters.Add("@Message", dbType: DbType.String, direction: ParameterDirection.Output, size: 100);
            await Query<object>(StoredProcedure.Update_User_AccessToken, parameters);
            return parameters.Get<string>("@Message");
        }

        public Task<IEnumerable<UserMaster>> GetUserDetails(UserMaster model)
        {
            var parameters = new DynamicParameters();
            // Only UserId is taken from the model passed in.
            parameters.Add("@UserId", model.UserId, DbType.Int32, ParameterDirection.Input);
            return Query<UserMaster>(StoredProcedure.GetUsersDetails, parameters);
        }

        public Task<IEnumerable<UserMaster>> SearchUser(UserSearchModel userSearch)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@UserName", userSearch.UserName, DbType.String, ParameterDirection.Input);
            // UserName and RoleId are both sent; a null UserName reaches the procedure as NULL.
            parameters.Add("@RoleId", userSearch.RoleId, DbType.Int32, ParameterDirection.Input);
            return Query<UserMaster>(StoredProcedure.SearchUser, parameters);
        }
    }
}
