using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the scene as the player does and drives it with the player's commands.
public abstract class SceneTest
{
    protected readonly Player player = FreshStart();

    // As a new run of the program: the scripts' static fields back at their defaults, then the scene.
    protected static Player FreshStart()
    {
        foreach (Type type in typeof(ButtonEngine).Assembly.GetTypes())
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        return new Player();
    }

    protected static string Chanel(int i) => "Line Anchor" + i + "/VerticalSliderB/VerticalSliderB_button";

    protected static string Slider(int i) => "Line Anchor" + i + "/VerticalSliderB/VerticalSliderB_slider";

    protected static T Get<T>(string path) where T : class => Scene.Find(path).GetComponent<T>();

    protected static float[] Volumes() => Enumerable.Range(1, 5).Select(i => Get<AudioSource>(Chanel(i)).volume).ToArray();

    protected static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.05f, expected + 0.05f);

    protected void Run(params string[] lines)
    {
        foreach (string line in lines)
            Assert.Equal("", player.Run(line));
    }
}
