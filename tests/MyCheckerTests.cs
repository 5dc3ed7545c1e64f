using UnityEngine;
using Xunit;

public class MyCheckerTests
{
	static MyChecker Woken()
	{
		Engine.Reset();
		var checker = new GameObject("levelmanager").AddComponent<MyChecker>();
		Engine.StartScene();
		return checker;
	}

	[Fact]
	public void AcceptsAListedWordAndRefusesANonWord()
	{
		MyChecker checker = Woken();
		checker.wordToCheck = "CAT";
		Assert.True(checker.checkWord());
		checker.wordToCheck = "QZXV";
		Assert.False(checker.checkWord());
	}
}
