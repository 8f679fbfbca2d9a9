/*
 * Login request and response shapes, user records and a two-field user DAO, all plain get/set
 * properties with no logic, spread over three namespaces.
 */
namespace ELVABEX.Web.API.Models.Entities.LoginModels
{
    public class LoginModel { public string UserName { get; set; } public string Password { get; set; } }
    public class LoginValidateRes { public int UserId { get; set; } public string UserName { get; set; } public int RoleId { get; set; } }
}

namespace ELVABEX.Web.API.Models.Model.UserModel
{
    /// <summary>
    /// RefreshToken appears here and in UserDaoModel, which carries only UserId and that token.
    /// </summary>
    public class UserMaster { public int UserId { get; set; } public string UserName { get; set; } public string FullName { get; set; } public int RoleId { get; set; } public string RefreshToken { get; set; } }
    public class PasswordChangeModel { public string UserName { get; set; } public string OldPassword { get; set; } public string NewPassword { get; set; } }
    public class UserSearchModel { public string UserName { get; set; } public int RoleId { get; set; } }
}

namespace ELVABEX.Web.API.Models.Dao
{
    public class UserDaoModel { public int UserId { get; set; } public string RefreshToken { get; set; } }
}
