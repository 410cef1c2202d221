// Stands in for the game's Unity scenes, which are not in the repository: each builder makes the
// objects of its level that the scripts look up or are handed (../shared/scenes.md), with their
// names, tags, components, start states and positions, wires the scripts' fields and points the
// buttons at their methods. Nothing is drawn; items that pop in start at scale 0.
using UnityEngine;

public static class Levels
{
    public static void Register()
    {
        Engine.Levels[0] = Menu;
        Engine.Levels[1] = MeatSauce;
        Engine.Levels[2] = WhiteSauce;
        Engine.Levels[3] = Pasta;
        Engine.Levels[4] = Baking;
        Engine.Levels[5] = Decorating;
        Engine.Levels[6] = Eating;
    }

    static void Menu()
    {
        // Each builder hangs its level script on a root object at the origin and makes every other
        // object as a root or a child of one, so Engine.Load removes them all together before the
        // next level is built.
        var menu = Make("Main_Menu", 0, 0).AddComponent<Main_Menu>();
        // The text objects sit at y 4.5, above the view's half height of 3.2, so they start out of
        // sight.
        menu.Text1 = Make("Text1", 0, 4.5f);
        menu.Text2 = Make("Text2", 3.38888f, 4.5f);
        menu.Boy = Make("Boy", -7, -0.6336921f);
        // Both menu buttons start at scale 0, and Engine.Press refuses them until something grows
        // them, because a zero scale gives their collider no size.
        menu.Play = Button("Play", 3.2f, -1.2f, menu, "Play_1", scale: 0);
        menu.More = Button("More", 3.2f, -2.4f, menu, "More1", scale: 0);
        var music = Make("Bg_Sound", 0, 0);
        // A looping source counts as playing from its first Play until Stop, whatever its length.
        music.AddComponent<AudioSource>().loop = true;
        music.AddComponent<SoundController>();
        Sounds("Click_Sound");
    }

    static void MeatSauce()
    {
        var scene = Make("Scene1", 0, 0).AddComponent<Scene1>();
        Make("Bowl", 0, -0.6f);
        // Each ingredient starts at scale 0 with the "Items" tag, and its sprite child at local
        // (0, 0) shares the parent's zero lossy scale, so it cannot be pressed until the parent is
        // grown.
        scene.Oil = Make("Oil", -2.954279f, -1.057919f, 0, tag: "Items");
        scene.Oil.AddComponent<Drag>();
        scene.Onion = Make("Onion-bg", 4.041952f, -2.436302f, 0, tag: "Items");
        Sprite("Onion", 0, 0, parent: scene.Onion);
        scene.Gren = Make("Leaf-bg", 2.665128f, -2.427844f, 0, tag: "Items");
        Sprite("Leaf", 0, 0, parent: scene.Gren);
        scene.Meat = Make("Meat-bg", 3.95183f, -1.660306f, 0, tag: "Items");
        Sprite("Meat", 0, 0, parent: scene.Meat);
        scene.Sugar = Make("Sugar-bg", -2.11f, -2.35f, 0, tag: "Items");
        Sprite("Sugr", 0, 0, parent: scene.Sugar);
        scene.Salt = Make("Salt2", 2.158532f, -1.265428f, 0, tag: "Items");
        scene.Peper = Make("Salt3", 2.896835f, -1.28274f, 0, tag: "Items");
        scene.Ketchup = Make("Ketchup", -4.068795f, -1.252628f, 0, tag: "Items");
        // Indicator1 pops in from scale 0, while Indicator2 starts at full size.
        scene.Indicator1 = Renderers("Indicator", -2.95f, 0.05f, 0);
        scene.Indicator2 = Renderers("Indicator2", 0, 1.2f);
        scene.Oil_Layer = Make("Oil_Layer", 0, -0.6f, 0);
        Sprite("Oil1", 0, 0, parent: scene.Oil_Layer);
        // x 7 lies past the view's half width of 3.2 × 16 / 9 ≈ 5.69, so Engine.Press refuses Next
        // until it is moved into view.
        scene.Next = Button("Next", 7, 0.84f, scene, "Next1");
        scene.Mycolors = new[]
        {
            new Color(1, 0, 0, 1), new Color(1, 0.5f, 0, 1), new Color(1, 1, 0, 1), new Color(0, 1, 0, 1),
            new Color(0, 1, 1, 1), new Color(0, 0, 1, 1), new Color(1, 0, 1, 1),
        };
        // The stove button's tk2dButton starts disabled, and no field of the scene holds it.
        Button("Stove_btn", -0.15f, -2.7f, scene, "TurnOn_Stove", enabled: false);
        Make("Fire", 0, -1.2f, 0);
        Sprite("Sugar_in", 0, -0.6f, 0);
        Sprite("Ketchup_in", 0, -0.6f, 0);
        // Bowl2 starts fully transparent, and show reports its alpha as 0.00.
        Sprite("Bowl2", 0, -0.6f).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        Make("Spoon", -2.89f, -2.324764f);
        // Both pour animators get a looping one-second clip named "Pour".
        Anim(Make("Oil_An", 0, -0.6f), "Pour", true);
        Anim(Make("Ktchp_An", 0, -0.6f), "Pour", true);
        Particles("Particle_Fire", "Particle_Fire1", "Particle_Sugar", "Particle_Salt", "Particle_Peper", "Particle_Star", "Particle_Star1", "Particle_Star2");
        Sounds("Oil_Sound", "Boil_Sound", "Particle_Sound", "Flour_Sound", "Salt_Sound", "Ketchup_Sound", "Particle2_Sound", "Click_Sound");
    }

    static void WhiteSauce()
    {
        var scene = Make("Scene2", 0, 0).AddComponent<Scene2>();
        // Unlike the pour animators, the bowl's "Mix" clip plays once.
        Anim(Sprite("Bowl", 0, -0.6f), "Mix", false);
        scene.Indicator1 = Renderers("Indicator", 0, -1.6f, 0);
        scene.Indicator2 = Renderers("Indicator2", 0, 1.2f);
        // The second level's ingredients use the "Items2" tag instead of "Items".
        scene.Milk = Make("Milk1", -4.068795f, -1.252628f, 0, tag: "Items2");
        scene.Egg = Sprite("Egg", -3.36f, -1, 0, tag: "Items2");
        scene.Sugar = Make("Sugar-bg", 2.636406f, -1.80459f, 0, tag: "Items2");
        Sprite("Sugr", 0, 0, parent: scene.Sugar);
        scene.Peper = Make("Salt4", 3.383134f, -2.231422f, 0, tag: "Items2");
        scene.Butter = Make("Butter-bg", 4.030342f, -1.632542f, 0, tag: "Items2");
        Sprite("Butter", 0, 0, parent: scene.Butter);
        scene.Next = Button("Next", 7, 0.84f, scene, "Next1");
        Button("Stove_btn", -0.15f, -2.7f, scene, "TurnOn_Stove", enabled: false);
        Make("Fire", 0, -1.2f, 0);
        Make("Spoon2", -2.552349f, -2.472487f);
        // Butter_in starts transparent, like Bowl2 in the meat sauce level.
        Sprite("Butter_in", 0, -0.6f).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        Sprite("Sugar_in", 0, -0.6f, 0);
        Sprite("Egg_in", 0, -0.6f, 0);
        Sprite("Milk", 0, -0.6f, 0);
        Renderers("Egg1", 0, 0.6f);
        Anim(Make("Milk_An", 0, -0.6f), "Pour", true);
        Particles("Particle_Star", "Particle_Star1", "Particle_Star2", "Particle_Sugar", "Particle_Peper");
        Sounds("Click_Sound", "Particle_Sound", "Boil_Sound", "Flour_Sound", "Egg_Sound", "Milk_Sound", "Salt_Sound", "Well_Sound");
    }

    static void Pasta()
    {
        var scene = Make("Scene3", 0, 0).AddComponent<Scene3>();
        Make("Bowl", 0, -0.2f);
        scene.Water = Sprite("Water", -2.762563f, -1.527656f, 0, tag: "Items3");
        scene.Salt = Make("Salt", -3.722248f, -1.619513f, 0, tag: "Items3");
        scene.Plate = Renderers("Plate", 3.288236f, -2.105343f, 0);
        // Renderers takes no tag, so the plate's tag is set afterwards.
        scene.Plate.tag = "Items3";
        Renderers("Pasta", -0.3f, 0, parent: scene.Plate);
        // The strands run 0.12 apart under the plate: "Pasta" at x −0.3, then Pasta1 at −0.18 up
        // to Pasta5 at 0.3, all sharing the plate's zero start scale.
        for (int i = 1; i < 6; i++) Renderers("Pasta" + i, 0.12f * i - 0.3f, 0, parent: scene.Plate);
        scene.Indicator1 = Renderers("Indicator", 0, -1.6f, 0);
        scene.Indicator2 = Renderers("Indicator2", 3.015112f, 2.634293f);
        // Spoon4 lands in the Spoon3 field and starts at x 7.01, outside the view.
        scene.Spoon3 = Make("Spoon4", 7.006178f, -0.08563223f);
        scene.Spoon3.AddComponent<Drag>();
        scene.Next = Button("Next", 7, 0.84f, scene, "Next1");
        Button("Button1", -0.15f, -2.7f, scene, "TurnOn_Stove", enabled: false);
        Make("Fire", 0, -1.2f, 0);
        Make("Water_in", 0, -0.2f, 0);
        Anim(Make("Water_La", 0, -0.6f), "Pour", true);
        Particles("Particle_Salt", "Particle_Star", "Particle_Star1", "Particle_Star2");
        Sounds("Click_Sound", "Click_Sound2", "Milk_Sound", "Salt_Sound", "Particle_Sound", "Particle_Sound2", "Boil_Sound", "Well_Sound");
    }

    static void Baking()
    {
        var scene = Make("Scene4", 0, 0).AddComponent<Scene4>();
        scene.Indicator3 = Renderers("Indicator3", 0.01169786f, -1.275924f);
        scene.Indicator4 = Renderers("Indicator4", 3.7f, -0.8f);
        scene.Plate = Make("Plate", 3.712388f, -1.870802f, 0);
        scene.Plat2 = Make("Plat2", 6.439549f, -1.870802f);
        var sheets = new GameObject[12];
        for (int i = 0; i < 12; i++)
        {
            // Sheets 0–5 stack under Plate and 6–11 under Plat2, each stack starting at local y
            // 0.5 and stepping down by 0.2; for example, i = 8 gives 0.5 − 0.2 × 2 = 0.1 on Plat2.
            sheets[i] = Renderers("P" + (i + 1), 0, 0.5f - 0.2f * (i % 6), parent: i < 6 ? scene.Plate : scene.Plat2);
            sheets[i].tag = i < 6 ? "Pasta" : "Pasta2";
            // Each sheet gets an explicit BoxCollider, which is what Engine.Press and HitAt test,
            // but the sheets under the zero-scale Plate stay unpressable until it grows.
            sheets[i].AddComponent<BoxCollider>();
        }
        // Only the first sheet starts with a Drag component.
        sheets[0].AddComponent<Drag>();
        (scene.P1, scene.P2, scene.P3, scene.P4, scene.P5, scene.P6) = (sheets[0], sheets[1], sheets[2], sheets[3], sheets[4], sheets[5]);
        (scene.P7, scene.P8, scene.P9, scene.P10, scene.P11, scene.P12) = (sheets[6], sheets[7], sheets[8], sheets[9], sheets[10], sheets[11]);
        scene.Tray = Make("Tray", 0.2698272f, -1.803054f, 0);
        scene.Tray.AddComponent<Drag>();
        // A disabled collider makes Engine.Collider return null, so the tray can be neither
        // pressed nor hit until it is enabled again.
        scene.Tray.GetComponent<BoxCollider>().enabled = false;
        scene.Bowl2 = Make("Bowl2", -3.30093f, -2.255139f, 0);
        Renderers("Layer2", 0, 0, parent: scene.Bowl2);
        scene.Bowl3 = Make("Bowlf", -3.294166f, -1.416364f, 0);
        Renderers("Layer1", 0, 0, parent: scene.Bowl3);
        scene.Layer3 = Renderers("Layer3", 0.2698272f, -1.803054f, 0);
        scene.Layer4 = Renderers("Layer4", 0.2698272f, -1.803054f, 0);
        scene.Layer5 = Renderers("Layer5", 0.2698272f, -1.803054f, 0);
        // Layer6 is a child of the tray, at scale 0 and local (0, 0), so it follows the tray
        // wherever it is moved.
        scene.Layer6 = Sprite("Layer6", 0, 0, 0, scene.Tray);
        scene.Oven = Sprite("Oven", 0.19f, 0);
        // The oven's button targets the scene object with no method name and starts disabled.
        Wire(scene.Oven, scene.gameObject, null, 0).enabled = false;
        Button("On_Btn", -0.8877406f, 0.45f, scene, "Start_Time", enabled: false);
        scene.Next = Button("Next", 7, 0.84f, scene, "Next1");
        scene.Time1 = Make("Time1", -4, 2.8f).AddComponent<tk2dTextMesh>();
        Anim(Make("Ani1", 0, -0.6f), "Pour", true);
        Anim(Make("Ani2", 0, -0.6f), "Pour", true);
        Particles("Particle_Star1", "Particle_Star2");
        Sounds("Click_Sound", "Click_Sound2", "Put_Sound", "Liquid_Sound", "Timer_Sound", "Well_Sound");
    }

    static void Decorating()
    {
        var scene = Make("Scene5", 0, 0).AddComponent<Scene5>();
        scene.Bgimg = Make("Bgimg", 3.9f, 0.5f);
        // An inactive object is skipped for Start and Update and cannot be pressed; the same holds
        // for the panels and, through activeInHierarchy, for each Pick inside them.
        scene.Bgimg.SetActive(false);
        scene.Items = new GameObject[5];
        var panels = new GameObject[5];
        var buttons = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // The buttons go down a column at y 2.2, 1.2, 0.2, −0.8 and −1.8, and each sends its
            // number 1–5 with Click_Btn, so a single method can tell them apart.
            buttons[i] = Button("Btn" + (i + 1), -4.8f, 2.2f - i, scene, "Click_Btn", i + 1);
            panels[i] = Make("Panel" + (i + 1), 3.9f, 0.5f);
            panels[i].SetActive(false);
            // Items start at x 8, outside the view's half width of about 5.69.
            scene.Items[i] = Sprite("Item" + (i + 1), 8, 0);
            var pick = Make("Pick" + (i + 1), 0, 0, parent: panels[i]);
            pick.AddComponent<Select_Item>();
            // Each Pick's button targets its own object, calling Select_Item1 with numbers 1–5.
            Wire(pick, pick, "Select_Item1", i + 1);
        }
        (scene.Btn1, scene.Btn2, scene.Btn3, scene.Btn4, scene.Btn5) = (buttons[0], buttons[1], buttons[2], buttons[3], buttons[4]);
        (scene.Panel1, scene.Panel2, scene.Panel3, scene.Panel4, scene.Panel5) = (panels[0], panels[1], panels[2], panels[3], panels[4]);
        scene.Particles = new Material[9];
        // Nine materials named Sparkle0 to Sparkle8.
        for (int i = 0; i < 9; i++) scene.Particles[i] = new Material { name = "Sparkle" + i };
        Button("Next", 7, -1.079623f, scene, "Next1");
        Button("Reset", -4.8f, -2.8f, scene, "Reset");
        var dish = Make("Plate1", 0, -1.3f);
        dish.AddComponent<Lasagna_Control>();
        Make("Plate", 0, 0, parent: dish);
        Renderers("Indicator1", 0, -0.5f);
        Particles("Particle_Star");
        Sounds("Click_Sound", "Click_Sound2", "Click_Sound3");
    }

    static void Eating()
    {
        var scene = Make("Scene6", 0, 0).AddComponent<Scene6>();
        // Replay at x −6.24, Rate at 7.11, and Home and Eat_Icon above y 3.2 all start outside the
        // view, so they cannot be pressed until they are moved in.
        scene.Replay = Button("Replay", -6.24f, 1.254775f, scene, "Replay1");
        scene.Home = Button("Home", -0.3f, 4.86f, scene, "Home1");
        scene.Rate = Button("Rate", 7.11f, 1.254775f, scene, "Rate1");
        scene.Text1 = Make("Text1", 0, 6.71f);
        scene.Eat_Icon = Button("Eat_Icon", 0, 6.71f, scene, "ReEat");
        scene.Eat_Mask = Make("Eat_Mask", 8, 0);
        Make("Mask2", 0, -1.3f);
        Particles("Particle_1", "Particle_2", "Particle_3", "Particle_Star");
        Sounds("Click_Sound");
        // A length of 0.5 makes isPlaying last Frames(0.5) = ceil(30 − 0.001) = 30 frames after
        // Play, instead of the default 60.
        Make("Eat_Sound", 0, 0).AddComponent<AudioSource>().length = 0.5f;
    }

    static GameObject Make(string name, float x, float y, float scale = 1, GameObject parent = null, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        // The parent is set before localPosition, so x and y are relative to the parent; a null
        // parent makes a root.
        made.transform.parent = parent?.transform;
        made.transform.localPosition = new Vector3(x, y, 0);
        // Only x and y are scaled, with z kept at 1; scale 0 zeroes the lossy x and y scale, which
        // Engine.Collider treats as no collider.
        made.transform.localScale = new Vector3(scale, scale, 1);
        return made;
    }

    static GameObject Sprite(string name, float x, float y, float scale = 1, GameObject parent = null, string tag = "Untagged")
    {
        var made = Make(name, x, y, scale, parent, tag);
        made.AddComponent<tk2dSprite>();
        return made;
    }

    static GameObject Renderers(string name, float x, float y, float scale = 1, GameObject parent = null)
    {
        var made = Make(name, x, y, scale, parent);
        // A renderer's sortingOrder starts at 0, which show prints as the order.
        made.AddComponent<Renderer>();
        return made;
    }

    static GameObject Button(string name, float x, float y, MonoBehaviour target, string method, int number = 0, float scale = 1, bool enabled = true)
    {
        // Buttons are always roots, and enabled switches their tk2dButton component, not the
        // object.
        var made = Make(name, x, y, scale);
        Wire(made, target.gameObject, method, number).enabled = enabled;
        return made;
    }

    static tk2dButton Wire(GameObject button, GameObject target, string method, int number)
    {
        var wired = button.AddComponent<tk2dButton>();
        wired.targetObject = target;
        wired.ActionUp = method;
        wired.number = number;
        return wired;
    }

    /// <summary>An animator whose default clip lasts a second, once or looping.</summary>
    static void Anim(GameObject made, string clip, bool loop)
    {
        made.AddComponent<tk2dSpriteAnimator>().DefaultClip = new tk2dSpriteAnimationClip
        {
            name = clip,
            length = 1,
            wrapMode = loop ? tk2dSpriteAnimationClip.WrapMode.Loop : tk2dSpriteAnimationClip.WrapMode.Once,
        };
    }

    static void Particles(params string[] names)
    {
        // Each particle system and sound gets its own root object at the origin at scale 1,
        // findable by name.
        foreach (string name in names) Make(name, 0, 0).AddComponent<ParticleSystem>();
    }

    static void Sounds(params string[] names)
    {
        foreach (string name in names) Make(name, 0, 0).AddComponent<AudioSource>();
    }
}
