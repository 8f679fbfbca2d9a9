/*
 * Covers UserRepository sign-in, password change, refresh token and user-master calls against two
 * users seeded in the users table. The constructor runs before each test. INSERT OR IGNORE skips
 * rows whose keys already exist in the shared StandIn, so a password changed in one test stays
 * changed for later tests.
 */
using ELVABEX.Web.API.Models.Dao;
using ELVABEX.Web.API.Models.Entities.LoginModels;
using ELVABEX.Web.API.Models.Model.UserModel;
using ELVABEX.Web.API.Repository.Implementation;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class UserTests : IClassFixture<StandIn>
{
    private readonly UserRepository _users;

    public UserTests(StandIn db)
    {
        _users = db.Users;
        // RoleId is set equal to the user id, so user 1 has role 1 and user 2 has role 2.
        db.Sql("INSERT OR IGNORE INTO users (UserId, UserName, Password, FullName, RoleId) VALUES (@Id, @Name, @Password, @FullName, @Id)",
            new[] { new { Id = 1, Name = "asha", Password = "a1", FullName = "Asha Rao" }, new { Id = 2, Name = "ravi", Password = "r1", FullName = "Ravi Kumar" } });
    }

    [Fact]
    public async Task U1_SignInFindsOnlyTheMatchingPassword()
    {
        Assert.Equal("Asha Rao", (await _users.ValidateUser(new LoginModel { UserName = "asha", Password = "a1" })).FullName);
        Assert.Equal(1, (await _users.AuthenticateUsers(new LoginModel { UserName = "asha", Password = "a1" })).RoleId);
        // Another user's password does not sign in, and the next line shows that a case-changed
        // password is rejected too.
        Assert.Null(await _users.ValidateUser(new LoginModel { UserName = "asha", Password = "r1" }));
        Assert.Null(await _users.AuthenticateUsers(new LoginModel { UserName = "asha", Password = "A1" }));
    }

    [Fact]
    public async Task U2_PasswordChangesOnlyWithTheOldPassword()
    {
        // A wrong old password leaves the stored password unchanged, so the new one cannot sign
        // in.
        Assert.Equal("Old password does not match", await _users.ChangePassword(new PasswordChangeModel { UserName = "ravi", OldPassword = "x", NewPassword = "r3" }));
        Assert.Null(await _users.ValidateUser(new LoginModel { UserName = "ravi", Password = "r3" }));
        Assert.Equal("Password changed", await _users.ChangePassword(new PasswordChangeModel { UserName = "ravi", OldPassword = "r1", NewPassword = "r2" }));
        Assert.Equal(2, (await _users.ValidateUser(new LoginModel { UserName = "ravi", Password = "r2" })).UserId);
    }

    [Fact]
    public async Task U3_RefreshTokenIsStoredOnThatUser()
    {
        Assert.Equal("Refresh token updated", await _users.UpdateRefreshToken(new UserDaoModel { UserId = 1, RefreshToken = "tok-1" }));
        // Users are listed by id; only user 1 has a token, and the other user's token is null.
        Assert.Equal(new[] { "tok-1", null }, (await _users.GetUserDetails(new UserMaster())).Select(u => u.RefreshToken));
    }

    [Fact]
    public async Task U4_UserMasterListsAndSearches()
    {
        Assert.Equal(new[] { "asha", "ravi" }, (await _users.GetUserDetails(new UserMaster())).Select(u => u.UserName));
        Assert.Equal("Ravi Kumar", Assert.Single(await _users.GetUserDetails(new UserMaster { UserId = 2 })).FullName);
        // The search matches part of a user name, and a role id alone finds the one user with that
        // role.
        Assert.Equal("ravi", Assert.Single(await _users.SearchUser(new UserSearchModel { UserName = "av" })).UserName);
        Assert.Equal("asha", Assert.Single(await _users.SearchUser(new UserSearchModel { RoleId = 1 })).UserName);
    }
}
