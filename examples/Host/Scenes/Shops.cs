// The three shops: ShopManager ("Shop"), ShoapScene and manage_shop_scene ("ShopScene"), each a row of product
// buttons; ShopManager's and ShoapScene's with their price, hidden purchased label and title text mesh, restore and back.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static void Shop()
        {
            Kit.MainCamera(0, 0, -5);
            var shop = new GameObject("ShopManager").AddComponent<ShopManager>();
            // Product hands back the button, price label, hidden purchased label and title in
            // slots 0 to 3, and the assignments below take them by index. Object names join label
            // and suffix, so the first call names its labels dressupPrice, dressupPurchase and
            // dressupTitle, while the fullversion button's labels are built from version.
            var d = Product<ButtonXX>(shop.gameObject, "dressup", "dressup", "Price", "Purchase", -2.4f);
            var k = Product<ButtonXX>(shop.gameObject, "kitchen", "kitchen", "Price", "Purchase", -0.8f);
            var v = Product<ButtonXX>(shop.gameObject, "fullversion", "version", "Price", "Purchase", 0.8f);
            var a = Product<ButtonXX>(shop.gameObject, "Ads", "ads", "Price", "Purchase", 2.4f);
            // Each title is wrapped in a one-element array because these ShopManager fields take
            // arrays, while the button, price and purchased fields take single objects.
            shop.dressUpbtn = d[0]; shop.dressupPrice = d[1]; shop.dressupPurchase = d[2]; shop.dressup = new[] { d[3] };
            shop.KitchenBtn = k[0]; shop.kitchenPrice = k[1]; shop.kitchenPurchase = k[2]; shop.kitchen = new[] { k[3] };
            shop.FullVersionBtn = v[0]; shop.versionPrice = v[1]; shop.versionPurchase = v[2]; shop.version = new[] { v[3] };
            shop.AdsBtn = a[0]; shop.adsPrice = a[1]; shop.adsPurchase = a[2]; shop.ads = new[] { a[3] };
            shop.remove_ads = Kit.Obj("remove_ads", 2.4f, 2f, 0);
            Kit.Button<ButtonXX>("Restore", shop.gameObject, -1, -1.5f, 0, 0.6f);
            Kit.Button<ButtonXX>("Back", shop.gameObject, 1, -1.5f, 0, 0.6f);
            Kit.Assets(shop);
        }

        public static void ShoapScene()
        {
            Kit.MainCamera(0, 0, -5);
            // Inside Scenes the name ShoapScene means this method, so global:: is needed to reach
            // the component type of the same name.
            var shop = new GameObject("ShoapScene").AddComponent<global::ShoapScene>();
            // ShoapScene's labels use the suffixes _price and _pur, giving names such as
            // dressup_price and dressup_pur.
            var d = Product<ButtonArgXX>(shop.gameObject, "DressUp", "dressup", "_price", "_pur", -2.4f);
            var k = Product<ButtonArgXX>(shop.gameObject, "kitchen", "kitchen", "_price", "_pur", -0.8f);
            var v = Product<ButtonArgXX>(shop.gameObject, "full", "fullversion", "_price", "_pur", 0.8f);
            var a = Product<ButtonArgXX>(shop.gameObject, "Ads", "ads", "_price", "_pur", 2.4f);
            shop.dressup_button = d[0]; shop.dressup_price = d[1]; shop.dressup_pur = d[2];
            shop.kitchen_button = k[0]; shop.kitchen_price = k[1]; shop.kitchen_pur = k[2];
            shop.full_version_button = v[0]; shop.fullversion_price = v[1]; shop.fullversion_pur = v[2];
            shop.ads_button = a[0]; shop.ads_price = a[1]; shop.ads_pur = a[2];
            Kit.Button<ButtonArgXX>("restore", shop.gameObject, -1, -1.5f, 0, 0.6f);
            Kit.Button<ButtonArgXX>("back", shop.gameObject, 1, -1.5f, 0, 0.6f);
        }

        public static void ShopScene()
        {
            Kit.MainCamera(0, 0, -5);
            var shop = new GameObject("manage_shop_scene").AddComponent<manage_shop_scene>();
            string[] names = { "dressup_street", "kitchen_geam_room", "full_version", "ads" };
            // x = -2.4 + 1.6 * i puts the four buttons at -2.4, -0.8, 0.8 and 2.4, the same
            // columns the other two shops use, all at height 0.8.
            for (int i = 0; i < names.Length; i++) Kit.Button<ButtonXX>(names[i], shop.gameObject, -2.4f + 1.6f * i, 0.8f, 0, 0.6f);
        }

        /// <summary>A product: its button, price label, hidden purchased label and title text mesh, in that order.</summary>
        static GameObject[] Product<T>(GameObject receiver, string button, string label, string price, string bought, float x) where T : Component
        {
            // The price and purchased labels share the spot (x, 0.2) under the button at 0.8, and
            // the purchased one starts hidden. The title sits above at 1.4 and shows the label
            // text.
            return new[] { Kit.Button<T>(button, receiver, x, 0.8f, 0, 0.6f), Text(label + price, x, 0.2f, "$1.99"),
                Kit.Hidden(Text(label + bought, x, 0.2f, "Purchased")), Text(label + "Title", x, 1.4f, label) };
        }

        static GameObject Text(string name, float x, float y, string text)
        {
            // Text objects are unparented at z = 0 and carry a TextMesh showing the given string.
            var o = Kit.Obj(name, x, y, 0);
            o.AddComponent<TextMesh>().text = text;
            return o;
        }
    }
}
