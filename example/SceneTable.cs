using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What each scene and prefab holds, as their files would: the game's scene class and the
/// scene-wide objects beside it, and the few objects, components and list entries that the scripts
/// expect a scene or prefab file to have set. Only scenes whose class exists are listed; any other
/// scene loads empty. Each empty reference of these objects gets a fresh object from the engine.
/// </summary>
public static class SceneTable
{
    public static void Register()
    {
        // The scenes keep their popups closed until a button opens them.
        EngineLoop.StartsInactive = t => t.Name.EndsWith("Popup") || t.Name.EndsWith("Poup");

        EngineLoop.Scenes["IntroScene"] = new Type[] { typeof(IntroScene) };

        // The shop: NewShopScene is the mobile version that the game's platform uses.
        EngineLoop.Scenes["ShopScene"] = new Type[] { typeof(NewShopScene), typeof(SoundMgr) };
        EngineLoop.Setups["ShopScene"] = roots => SetUp_Shop(roots[0].GetComponent<NewShopScene>());
        EngineLoop.Prefabs["Prefabs/Shop/ShopProductBtn"] = new Type[] { typeof(UISprite), typeof(ItemProduct) };
        EngineLoop.Setups["Prefabs/Shop/ShopProductBtn"] = roots => Add_Objects(roots[0].GetComponent<ItemProduct>(), "enchantStartList", 5);
        EngineLoop.Prefabs["Prefabs/Shop/InvenShopEmpthBtn"] = new Type[] { typeof(UISprite), typeof(InvenItemEmpty) };
        foreach (string model in new[] { "ShopInvenSteve", "ShopInvenSyneza", "ShopInvenMarie" })
            EngineLoop.Prefabs["Prefabs/RiderShop/" + model] = new Type[] { typeof(ShopInvenChar) };
    }

    // 상품 목록, 탭 버튼, 구매 버튼 그림, 팝업의 강화 별
    static void SetUp_Shop(NewShopScene shop)
    {
        foreach (FieldInfo f in Fields(shop))
        {
            object value = f.GetValue(shop);
            if (value is UIScrollView scroll) scroll.gameObject.AddComponent<ProductList>();
            if (value is UISprite tab && (f.Name.EndsWith("Tab") || f.Name.StartsWith("middleTab"))) tab.gameObject.AddComponent<UIButton>();
        }
        ((UIButton)Field(shop, "buyBtn")).gameObject.AddComponent<UISprite>();
        Add_Objects(Field(shop, "buyPopupItemInfo"), "enchantStartList", 5);
    }

    /// <summary>Puts count child objects into a list field, as a scene file lists them.</summary>
    static void Add_Objects(object owner, string listField, int count)
    {
        var list = (List<GameObject>)Field(owner, listField);
        Transform parent = ((Component)owner).transform;
        for (int i = 0; i < count; i++)
        {
            var go = new GameObject(listField + i);
            go.transform.SetParent(parent, false);
            list.Add(go);
        }
    }

    static IEnumerable<FieldInfo> Fields(object owner)
    {
        for (Type t = owner.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                yield return f;
    }

    static object Field(object owner, string name)
    {
        foreach (FieldInfo f in Fields(owner))
            if (f.Name == name) return f.GetValue(owner);
        throw new ArgumentException(owner.GetType().Name + " has no field " + name);
    }
}
