/*
 * Checks MyChecker's word lookup: a listed word passes, a non-word fails, and only an exact,
 * case-sensitive match counts.
 */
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

	[Fact]
	public void TheMatchIsExactAndCaseSensitive()
	{
		MyChecker checker = Woken();
		foreach (string near in new[] { "cat", "Cat", "CAT ", "CATS2" })
		{
			checker.wordToCheck = near;
			Assert.False(checker.checkWord());
		}
	}
}
