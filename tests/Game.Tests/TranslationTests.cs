using System;
using System.Collections.Generic;
using System.Reflection;
using Host;
using Xunit;

/// <summary>
/// The text tables: every text TranslationText hands out, in each of the 26 languages.
/// </summary>
public class TranslationTests
{
    [Fact]
    public void EveryTextAnswersInEachLanguageChosenOnTheMenu()
    {
        GameFixture.StartMenu();
        List<MethodInfo> texts = new List<MethodInfo>();
        foreach (MethodInfo method in typeof(TranslationText).GetMethods(BindingFlags.Public | BindingFlags.Static))
        {
            if (method.GetParameters().Length == 0 && (method.ReturnType == typeof(string) || method.ReturnType == typeof(string[])))
            {
                texts.Add(method);
            }
        }
        Assert.True(texts.Count > 100, "found only " + texts.Count + " texts");

        List<string> failures = new List<string>();
        for (int language = 0; language < MenuScene.Languages.Length; language++)
        {
            // The language is chosen the way a player does: its button on the menu.
            GameFixture.Tap("Canvas/Languages/" + MenuScene.Languages[language]);
            Assert.Equal(language, Manager.instance.getLanguageIndex());
            foreach (MethodInfo method in texts)
            {
                try
                {
                    object answer = method.Invoke(null, null);
                    string[] lines = answer as string[] ?? new[] { (string)answer };
                    if (lines.Length == 0 || Array.Exists(lines, string.IsNullOrEmpty))
                    {
                        failures.Add(MenuScene.Languages[language] + " " + method.Name + ": empty");
                    }
                }
                catch (TargetInvocationException e)
                {
                    failures.Add(MenuScene.Languages[language] + " " + method.Name + ": " + e.InnerException.GetType().Name);
                }
            }
        }
        Assert.True(failures.Count == 0, string.Join("\n", failures));

        // Bonuses and BonusesInformation read entry 0 only, so their tables' length is checked
        // here; every table keeps one entry per language.
        foreach (Type tables in new[] { typeof(TranslationText2), typeof(TranslationText3) })
        {
            foreach (FieldInfo field in tables.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                Assert.True(((Array)field.GetValue(null)).Length == MenuScene.Languages.Length, field.Name);
            }
        }
        GameFixture.NoScriptErrors();
    }
}
