using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// PlayerPrefs and the scene are static, as in Unity: each test starts with both empty.
public abstract class SceneTest
{
    protected readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel("");
        // Output goes to this test's own writer, so assertions see only its prints.
        Console.SetOut(output);
    }

    protected static T Script<T>() where T : Object
    {
        // The first active script of that type; throws if none is active.
        return Object.FindObjectsOfType<T>()[0];
    }

    protected static void Showing(string shown, string hidden)
    {
        // Only active objects count, so a name in hidden also passes when no such object exists.
        var active = Object.FindObjectsOfType<GameObject>().Select(o => o.name).ToArray();
        foreach (var name in shown.Split(' '))
            Assert.Contains(name, active);
        foreach (var name in hidden.Split(' '))
            Assert.DoesNotContain(name, active);
    }

    // The active objects whose names match the pattern are exactly the expected ones.
    protected static void ShowingOnly(string pattern, string expected)
    {
        var active = Object.FindObjectsOfType<GameObject>().Select(o => o.name).Where(name => Regex.IsMatch(name, pattern));
        // Order is ignored; an empty expected string means no matching active object.
        Assert.Equal(expected.Split(' ', StringSplitOptions.RemoveEmptyEntries).OrderBy(name => name), active.OrderBy(name => name));
    }
}
