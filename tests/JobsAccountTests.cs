/*
 * Runs the account jobs on the shared game session and drives every step through GameFixture.Click
 * or Until, which wait up to 30 seconds for a text in the screen dump. LogOut goes from the main
 * screen through settings back to the login view. Enter types the credentials and passes the
 * server confirmation. The test ends logged in as player1 again, because the whole collection
 * shares one running game.
 */
using System.IO;
using UnityEngine.StandIn;
using Xunit;

// Jobs 2 and 4 from the main screen: log out, register a new account, log in, create its role, then log back in
// as the shared session's player1.
[Collection("Game")]
public class JobsAccountTests
{
    /// <summary>
    /// Taking the fixture ties the class to the "Game" collection, so the one game start is done
    /// before this runs; the argument itself is unused.
    /// </summary>
    public JobsAccountTests(GameFixture game) { }

    static void LogOut()
    {
        JobsMainTests.Home();
        GameFixture.Click("upView/settingBox", "SettingView");
        GameFixture.Click("SettingView/changeUserBtn", "LogInView");
    }

    // The device's preferences file, where no password may be kept.
    static string Prefs() => File.ReadAllText(Path.Combine(Engine.PersistentPath, "PlayerPrefs.json"));

    static void Enter(string user, string password)
    {
        Engine.Type("LogInView/inputUserNameTxt", user);
        Engine.Type("LogInView/inputPassWorldTxt", password);
        // Only the server confirmation is waited for. The click after it is not, because a new
        // account goes on to role creation and player1 to the main screen, so each caller waits
        // for its own screen.
        GameFixture.Click("LogInView/enterBtn", "ServerAffirmView");
        Engine.Click("ServerAffirmView/intoGameBtn");
    }

    [Fact]
    public void Job02_04_ANewAccountRegistersLogsInAndNamesItsRole()
    {
        LogOut();
        // Logging out of player1 must leave its password out of the preferences file.
        Assert.DoesNotContain("password1", Prefs());
        GameFixture.Click("LogInView/fastRegistrationText", "UserRegisterView");
        Engine.Type("UserRegisterView/userName", "newhero1");
        Engine.Type("UserRegisterView/passwordText", "secret1");
        Engine.Type("UserRegisterView/passwordAffirm", "secret2");
        // The mismatched confirmation is tried first; its wait text is the mismatch message.
        GameFixture.Click("UserRegisterView/signInBtn", "两次密码不一致");
        Engine.Type("UserRegisterView/passwordAffirm", "secret1");
        // Success is seen as the login view with the new name already in its user field.
        GameFixture.Click("UserRegisterView/signInBtn", "inputUserNameTxt GTextInput \"newhero1\"");
        Assert.DoesNotContain("secret1", Prefs());
        Enter("newhero1", "secret1");
        GameFixture.Until("CreateRoleView", skip: "VideoView");
        Engine.Type("CreateRoleView/playerName", "Nova Knight");
        GameFixture.Click("CreateRoleView/confirmBtn", "playerName GRichTextField \"Nova Knight\"");

        LogOut();
        Enter("player1", "password1");
        GameFixture.Until("playerLevel GTextField \"12级\"", skip: "VideoView");
    }
}
