/*
 * Checks two library pieces outside the game's screens. One is a scale tween that starts when
 * enabled and is measured frame by frame. The other is a FairyGUI view built from its loaded
 * packages, whose generated m_ fields must all be bound.
 */
using FairyGUI;
using game.ui.Bag;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

[Collection("Game")]
public class LibraryTests
{
    [Fact]
    public void ScaleAnimationTweensFromItsStartToItsEndOverItsDuration()
    {
        // The tween starts at 0.8, is partway after 5 frames, and ends at 1 after 15.
        var anim = new GameObject("pop").AddComponent<DOAnmScale>();   // starts on enable
        Assert.Equal(0.8f, anim.transform.localScale.x, 3);
        Engine.RunFrames(5);
        float x = anim.transform.localScale.x;
        Assert.InRange(x, 0.81f, 0.99f);
        Engine.RunFrames(10);
        Assert.Equal(1f, anim.transform.localScale.x, 3);
    }

    [Fact]
    public void BagViewBuiltFromItsPackageHasEveryBindingChild()
    {
        UIPackage.AddPackage("ui/Common");
        UIPackage.AddPackage("ui/Bag");
        BagBinder.BindAll();
        UI_BagView view = UI_BagView.CreateInstance();
        foreach (var field in typeof(UI_BagView).GetFields())
            if (field.Name.StartsWith("m_")) Assert.True(field.GetValue(view) != null, field.Name);
    }
}
