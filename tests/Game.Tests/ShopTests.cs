// The three shops through the host: the store stand-in answers unpaid; ShopManager's way back; and, with
// products the test marks owned, what each start dims and what restore saves. Every test starts and ends
// with the store reset, so no ownership leaks into other tests.
using System;
using AIS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xUnit builds a new instance before each test and calls Dispose after it, so the constructor
    /// and Dispose bracket every test.
    /// </summary>
    public class ShopTests : IDisposable
    {
        /// <summary>
        /// Product ids are this prefix plus a suffix such as dressup or version.
        /// </summary>
        const string Id = "com.eltetix.ilovemylittleboy.";
        static AISInAppManager Store { get { return AISInAppManager.Instance; } }

        public ShopTests() { Store.ResetForTest(); }

        /// <summary>
        /// ScreenId is also reset here because one test sets it to 1, and that value would
        /// otherwise change where the shop's back path leads.
        /// </summary>
        public void Dispose() { Store.ResetForTest(); UIManagerMainScene.ScreenId = 0; }

        /// <summary>
        /// True only when the renderer's material alpha is exactly 0.5 and the collider is missing
        /// or disabled. The float is compared with ==, so the alpha must be set to exactly 0.5.
        /// </summary>
        static bool Dimmed(string name)
        {
            var o = Play.Obj(name);
            var c = o.GetComponent<Collider>();
            return o.GetComponent<Renderer>().material.color.a == 0.5f && (c == null || !c.enabled);
        }

        /// <summary>
        /// Object names are built by joining strings; for example, "dressup" with "Price" and
        /// "Purchase" checks that dressupPrice is hidden and dressupPurchase is shown.
        /// </summary>
        static bool Bought(string label, string price, string bought) { return !Play.Obj(label + price).activeSelf && Play.Obj(label + bought).activeSelf; }

        /// <summary>
        /// The same buy check runs in all three shop scenes. The button names differ per scene, but
        /// each buys the dressup product.
        /// </summary>
        [Theory]
        [InlineData("Shop", "dressup")]
        [InlineData("ShoapScene", "DressUp")]
        [InlineData("ShopScene", "dressup_street")]
        public void ABuyAsksTheStoreWhichAnswersUnpaidAndUnlocksNothing(string scene, string button)
        {
            Play.Boot(scene);
            // The 0.1 second wait lets the shop finish starting before the tap.
            Play.Do("wait 0.1");
            bool success = false;
            // The handler records any success callback; the test expects none.
            Store.onProductPurchasedSuccessfully += id => success = true;
            Play.Do("tap " + button);
            // After the "not completed" log line, the product stays unowned, no success fires and
            // the button is not dimmed.
            Assert.True(Play.Printed("purchase of " + Id + "dressup was not completed"));
            Assert.False(Store.IsBought(Id + "dressup") || success || Dimmed(button));
        }

        [Fact]
        public void OpenedFromTheLevelScreenShopManagerEscapeAndBackLoadLevelScene()
        {
            // ScreenId 1 marks the shop as opened from the level screen. Both Escape and Back then
            // load Level_Scene, and the Shop scene is booted again between the two paths.
            UIManagerMainScene.ScreenId = 1;
            Play.Boot("Shop");
            Play.Do("key Escape");
            Assert.Equal("Level_Scene", Application.loadedLevelName);
            Play.Boot("Shop");
            Play.Do("tap Back");
            Assert.Equal("Level_Scene", Application.loadedLevelName);
        }

        [Fact]
        public void WithDressupOwnedShopManagerDimsItAndRestoreSavesItsFlag()
        {
            // Ownership is marked before boot, so the shop's start-up check sees it. Only dressup
            // is dimmed; kitchen stays active.
            Store.MarkOwnedForTest(Id + "dressup");
            Play.Boot("Shop");
            Play.Do("wait 0.1");
            Assert.True(Dimmed("dressup") && Bought("dressup", "Price", "Purchase"));
            Assert.False(Dimmed("kitchen"));
            // Restore saves the dressup flag as 1, read back here through PlayerPrefsX's out
            // parameter.
            Play.Do("tap Restore");
            int saved;
            PlayerPrefsX.GetInt("dressup", out saved);
            Assert.Equal(1, saved);
        }

        [Fact]
        public void WithTheFullVersionOwnedShopManagerDimsAllAndRestoreSavesEveryFlagAndEndsAds()
        {
            Store.MarkOwnedForTest(Id + "version");
            Play.Boot("Shop");
            Play.Do("wait 0.1");
            // Buttons and labels are paired by index; for example, the fullversion button goes
            // with the version label. Owning version dims all four, and each title's text alpha
            // drops to 0.5.
            string[] buttons = { "dressup", "kitchen", "fullversion", "Ads" }, labels = { "dressup", "kitchen", "version", "ads" };
            for (int i = 0; i < 4; i++)
                Assert.True(Dimmed(buttons[i]) && Bought(labels[i], "Price", "Purchase") && Play.Obj(labels[i] + "Title").GetComponent<TextMesh>().color.a == 0.5f, labels[i]);
            // Restore saves 1 under every label key, and the log shows ads turned off and removed.
            Play.Do("tap Restore");
            foreach (var key in labels) Assert.Equal(1, PlayerPrefs.GetInt(key));
            Assert.True(Play.Printed("Ads: shown = False") && Play.Printed("Ads: removed"));
        }

        [Fact]
        public void WithTheFullVersionOwnedShoapSceneDimsItAndRestoreSavesTheBundlesAndEndsAds()
        {
            Store.MarkOwnedForTest(Id + "version");
            Play.Boot("ShoapScene");
            Play.Do("wait 0.1");
            // In ShoapScene the full-version button is "full", and its labels use the _price and
            // _pur suffixes.
            Assert.True(Dimmed("full") && Bought("fullversion", "_price", "_pur"));
            // Restore saves bundle1 to bundle3 as 1, and only after it are DressUp and kitchen
            // shown as dimmed and bought.
            Play.Do("tap restore");
            for (int i = 1; i <= 3; i++) Assert.Equal(1, PlayerPrefs.GetInt("bundle" + i));
            Assert.True(Dimmed("DressUp") && Dimmed("kitchen") && Bought("dressup", "_price", "_pur") && Bought("kitchen", "_price", "_pur"));
            Assert.True(Play.Printed("Ads: shown = False") && Play.Printed("Ads: removed"));
        }
    }
}
