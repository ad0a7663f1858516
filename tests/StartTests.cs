/*
 * Checks a fresh game with no save: 80 frames move from the logo to the title, then Start loads
 * the first floor with full HP and bullets.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void LogoGoesToTitleAndStartBeginsTheFirstFloor()
    {
        Session s = new Session();
        Assert.Equal("[scene] Title\n", s.Do("wait 80"));
        string shown = s.Do("click Start", "wait 3");
        Assert.Contains("[scene] Loading\n[scene] M_F_1\n", shown);
        Assert.Contains("HP: HP : 30 / 30   Bullet : 6 / 6   1F\n", shown);
    }
}
