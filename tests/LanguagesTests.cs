/*
 * Reads the public static string properties of the Strings table by reflection and requires each
 * one to have text.
 */
using System.Linq;
using System.Reflection;
using Languages.Resource;
using Xunit;

public class LanguagesTests
{
    [Fact]
    public void EveryStringOfTheTableHasAText()
    {
        var keys = typeof(Strings).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string)).ToList();
        // The table must hold exactly 189 strings.
        Assert.Equal(189, keys.Count);
        foreach (var key in keys)
        {
            // The key's name is the failure message.
            Assert.False(string.IsNullOrEmpty((string)key.GetValue(null)), key.Name);
        }
    }
}
