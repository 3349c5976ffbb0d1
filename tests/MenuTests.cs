using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuStartsWithTheMenuShowing()
    {
        using (var game = new Game())
        {
            Assert.True(game.Active("playbtn"));
            Assert.True(game.Active("helpbtn"));
            Assert.True(game.Active("soundoff"));
            Assert.False(game.Active("HelpPage"));
            Assert.False(game.Active("SurePage"));
            Assert.Equal(0, Engine.Exceptions);
        }
    }
}
