using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MelsaTec;
using Xunit;

public class EngineTests
{
	[Fact]
	public void BindingPassesKeysOnOnceInitialisedAndEscapeAsksBeforeQuitting()
	{
		GameInterop game = new EventSingleKey();
		List<string> alerts = new List<string>();
		int answer = 2, quits = 0;
		GameInterop.DisplayAlertCallback alert = (title, message, first, second, style) =>
		{
			alerts.Add(first + "/" + second);
			return answer;
		};
		GameInterop.VoidCallback quit = () => quits++;
		game.SetDisplayAlertCallback(alert);
		game.SetQuitAppCallback(quit);

		game.InitLibrary();
		Assert.True(game.FirstRun());
		game.SendKeyDown(Keys.Escape, Keys.None);
		Assert.Empty(alerts);

		game.InitGame();
		game.SendKeyDown(Keys.Escape, Keys.None);
		game.SendKeyUp(Keys.Escape, Keys.None);
		Assert.Equal(new[] { "Quit/Continue" }, alerts);
		Assert.Equal(0, quits);
		answer = 1;
		game.SendKeyDown(Keys.Escape, Keys.None);
		game.SendKeyDown(Keys.Space, Keys.None);
		Assert.Equal(2, alerts.Count);
		Assert.Equal(1, quits);

		game.QuitApp();
		game.Shutdown();
		Assert.False(game.isInitialized);
		game.SendKeyDown(Keys.Escape, Keys.None);
		Assert.Equal(2, alerts.Count);
		System.GC.KeepAlive(alert);
		System.GC.KeepAlive(quit);
	}

	[Fact]
	public void WindowAlertAnswersWithTheButtonChosen()
	{
		MethodInfo displayAlert = typeof(DracoGameForm).GetMethod("DisplayAlert", BindingFlags.Instance | BindingFlags.NonPublic);
		using (Window window = new Window())
		using (Dialogs dialogs = new Dialogs(Dialogs.Click("Continue"), Dialogs.Click("Quit"), Dialogs.Click("OK")))
		{
			Assert.Equal(2, displayAlert.Invoke(window, new object[] { "Quit", "Quit the game?", "Quit", "Continue", "" }));
			Assert.Equal(1, displayAlert.Invoke(window, new object[] { "Quit", "Quit the game?", "Quit", "Continue", "" }));
			Assert.Equal(1, displayAlert.Invoke(window, new object[] { "Note", "Saved.", "OK", null, "" }));
			Assert.Equal(new[] { "Quit", "Quit", "Note" }, dialogs.Captions);
		}
	}

	/// <summary>A window behind the licence check: it never starts the engine.</summary>
	private class Window : DracoGameForm
	{
		protected override GameInterop Member()
		{
			return null;
		}

		protected override string Min()
		{
			return null;
		}
	}
}
