// The example's levels, in the build order the scripts use: 0 menu, 1 loading, 2 game. The
// engine's scenes are not written; each builder makes the objects the scripts look up.
using UnityEngine;

public static class Levels
{
    /// <summary>
    /// Must run before Player.Load, which calls levels[level] directly, so an index with no builder
    /// here throws KeyNotFoundException. Index 2 is also the scene_load that the loading level
    /// hands on.
    /// </summary>
    public static void Register()
    {
        Player.levels[0] = Menu;
        Player.levels[1] = Loading;
        Player.levels[2] = Game;
    }

    static GUISkin Skin()
    {
        // A fresh skin per call, so the levels share no style objects. The new array holds 17
        // nulls, and the loop replaces each with an empty style so any slot from 0 to 16 can be
        // read.
        var skin = new GUISkin { customStyles = new GUIStyle[17] };
        for (int i = 0; i < skin.customStyles.Length; i++) skin.customStyles[i] = new GUIStyle();
        return skin;
    }

    /// <summary>An object at a position relative to its parent.</summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        // The GameObject constructor puts every new object straight into Player.scene, so it is
        // live unless it is later handed to Player.Prefab.
        var obj = new GameObject(name) { tag = tag };
        // The parent is set before the local position because the parent setter keeps the world
        // position; the offset written next is then measured from the parent. A coin at (0, 2,
        // 300) in a group at (999, 0, -375) ends up at (999, 2, -75).
        obj.transform.parent = parent?.transform;
        obj.transform.localPosition = new Vector3(x, y, z);
        return obj;
    }

    static AudioSource Sound(string name, GameObject parent) => Obj(name, parent).AddComponent<AudioSource>();

    static GameObject Box(GameObject obj, float x, float y, float z)
    {
        // Player.Overlap counts two boxes as touching when their centres are closer than half
        // their summed sizes on every axis, so two 4-unit boxes meet when they are under 4 units
        // apart.
        obj.AddComponent<Collider>().size = new Vector3(x, y, z);
        return obj;
    }

    static void Menu()
    {
        var skin = Skin();
        var menu = Obj("Menu");
        var main = menu.AddComponent<MainGUI>();
        main.skin = skin;
        main.audioclip = Sound("click", menu);
        main.setting_title_width = -180;
        main.setting_title_height = 100;
        main.setting_tilt_width = 120;
        main.setting_tilt_height = 400;
        main.setting_vib_height = 560;
        main.setting_music_height = 720;
        main.setting_vol_height = 926;
        main.setting_Bon_width = 420;
        main.setting_Boff_width = 620;
        main.setting_Bback_height = 450;
        menu.AddComponent<GameMenu>().skin = skin;
        menu.AddComponent<MissionGUI>().skin = skin;
        menu.AddComponent<DailyChallengesGUI>().skin = skin;
        menu.AddComponent<BoardGUI>().skin = skin;
        menu.AddComponent<MeGUI>().skin = skin;
        menu.AddComponent<FriendsGUI>().skin = skin;
    }

    static void Loading()
    {
        var loading = Obj("Loading").AddComponent<LoadindScene>();
        loading.skin = Skin();
        // Build index of the game level registered in Register.
        loading.scene_load = 2;
    }

    static void Game()
    {
        var skin = Skin();
        var flow = Obj("Main_flow");
        // One click source is shared by the HUD and the pause page, and the music source goes both
        // to music and to the camera's tilt script.
        var click = Sound("click", flow);
        var music = Sound("music", flow);
        var hud = flow.AddComponent<GuiX>();
        hud.skin = skin;
        hud.audioclip = click;
        var pause = flow.AddComponent<PauseGUI>();
        pause.skin = skin;
        pause.audioclip = click;
        pause.Bretry_width = 150;
        pause.Bquit_width = 450;
        pause.Bretry_height = 900;
        flow.AddComponent<RoadScript>().RoadPrefab = RoadPrefab();
        flow.AddComponent<main_flow_ctrl_var>();
        flow.AddComponent<music>().audioclip = music;
        flow.AddComponent<sccore>();
        flow.AddComponent<slider_script>();

        var camera = Obj("Main Camera", null, 0, 10, 10);
        camera.transform.eulerAngles = new Vector3(0, 180, 0);
        camera.AddComponent<tilt>().audioclip = music;

        var smoke = Player.Prefab(Obj("smoke"));
        var bullet = Box(Obj("bullet"), 2, 2, 2).AddComponent<bullet_code>();
        bullet.player = true;
        bullet.speed = -4;
        bullet.smoke_prefab = smoke;
        // The bullet becomes a template only after its fields are set. Its smoke_prefab points
        // outside the bullet's own hierarchy, so Player.Instantiate leaves that reference as it is
        // and every copy shares the one smoke template.
        Player.Prefab(bullet.gameObject);

        var player = Obj("player", null, 0, 2, -7);
        // CharacterController is a Collider here, so this 4-unit box is what Player.Triggers tests
        // against the coins, multipliers and traffic.
        player.AddComponent<CharacterController>().size = new Vector3(4, 4, 4);
        player.AddComponent<jump_player>();
        player.AddComponent<movements_LR>();
        var hit = player.AddComponent<collision>();
        hit.audioclip = Sound("coin sound", player);
        hit.audioclip_death = Sound("death sound", player);
        hit.smoke_prefab = smoke;
        var tpose = Obj("Tpose", player);
        tpose.AddComponent<Animator>().defaultState = "Base Layer.Run01";
        tpose.AddComponent<animation_player>();
        Obj("RL_Hips", tpose);
        // Offsets add up through the parents: Tpose sits at the player's (0, 2, -7), so the gun
        // ends up at (0, 3, -9).
        var gun = Obj("gun", tpose, 0, 1, -2).AddComponent<gun_shot>();
        gun.bullet_prefab = bullet.gameObject;
        gun.smoke_prefab = smoke;
        gun.audioclip = Sound("gun sound", gun.gameObject);

        // Parked groups: lane 0 a coin, a multiplier and a road blocker; lane -13 an enemy and a bus; lane 13 clear.
        for (int i = 2; i <= 6; i++)
        {
            // Five parked groups (2 to 6) start off to the side at x 999. Children follow a group
            // when it moves, since a child's world position is its parent's position plus its own
            // offset.
            var group = Obj("traffic_static_" + i, null, 999, 0, -375);
            group.AddComponent<traffic_static_2_script>();
            Coin(group, 300);
            Box(Obj("multiplier", group, 0, 2, 270, "multiplier"), 4, 4, 4);
            Box(Obj("road blocker", group, 0, 2, 20, "road blocker"), 8, 4, 4);
            Box(Obj("enemy", group, -13, 2, 280, "enemy"), 4, 4, 4).AddComponent<enemy_script>();
            Box(Obj("bus", group, -13, 2, 150, "bus"), 8, 4, 20).AddComponent<TrafficCleanup>();
        }
        // Moving groups: lane 0 a coin, lane 13 a car, lane -13 a bus.
        for (int i = 6; i <= 8; i++)
        {
            // Three moving groups (6 to 8); index 6 is also used by the last parked group, but the
            // different prefixes keep the names apart.
            var group = Obj("traffic_non_static_" + i, null, 999, 0, -375);
            Coin(group, 300);
            var car = Obj("car", group, 13, 2, 200);
            car.AddComponent<traffc_non_static>().car = true;
            Obj("Line001", Obj("Car Ready 100%", car)).AddComponent<MeshRenderer>();
            var bus = Box(Obj("bus", group, -13, 2, 200, "bus"), 8, 4, 20);
            bus.AddComponent<traffc_non_static>().bus = true;
            // The inner object reuses the name bus; GameObject.Find("bus") returns the first
            // active match in scene order, which is the bus of traffic_static_2.
            Obj("bus", bus).AddComponent<MeshRenderer>();
        }
        Obj("bus-orange", null, 999, 0, -375, "bus");
        Obj("bus-green", null, 999, 0, -375, "bus");
        Obj("road blocker-1", null, 999, 0, -375, "road blocker");

        var building = Player.Prefab(Obj("building"));
        var tunnelSide = Obj("building 1", null, 0, 0, -100).AddComponent<create_model>();
        tunnelSide.model = building;
        tunnelSide.scene_2 = true;
        var streetSide = Obj("building 2", null, 0, 0, -200).AddComponent<create_model>();
        streetSide.model = building;
        streetSide.tracktag = true;
        streetSide.scene_0 = true;
        streetSide.building_1 = true;

        var parked = Obj("traffic_main", null, 30, 0, 0);
        parked.AddComponent<traffic_main>();
        Obj("parked car", parked);

        var sheet = Obj("sprite", null, 30, 5, 0);
        sheet.AddComponent<MeshRenderer>();
        var sprite = sheet.AddComponent<sprite>();
        sprite.thisMaterial = new Material();
        sprite.texture_change = 1;

        var mesh = Obj("mesh", null, -30, 0, 0);
        mesh.AddComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) } };
        mesh.AddComponent<vertics>();

        // AddComponent returns the renderer, and its gameObject leads back to test, so the test
        // script goes on the same object.
        Obj("test", null, -30, 0, -300).AddComponent<MeshRenderer>().gameObject.AddComponent<test>();
        // It starts where the player does but has no collider, so it takes no part in trigger
        // checks.
        Obj("runner 2", null, 0, 2, -7).AddComponent<movements_LR2>();
    }

    /// <summary>A coin: its trigger, and the renderer that collision hides and coins_script shows again.</summary>
    static void Coin(GameObject group, float z)
    {
        // Box returns its object, so the chain reads from the inside out: coin holds the collider,
        // Coins is its child, and Circle001 is the grandchild; every offset past the coin is zero.
        var shape = Obj("Circle001", Obj("Coins", Box(Obj("coin", group, 0, 2, z), 4, 4, 4)));
        shape.AddComponent<MeshRenderer>();
        shape.AddComponent<coins_script>();
    }

    static GameObject RoadPrefab()
    {
        var road = Obj("road");
        road.AddComponent<road_distiguish>();
        road.AddComponent<StreetSceneSwitcher>();
        Obj("street view", road);
        // The tunnel view starts inactive, so GameObject.Find and the player's frames skip it and
        // everything under it.
        Obj("tunnel view", road).active = false;
        Obj("static-trafic-1-a", road).AddComponent<Road_traffic>();
        // Prefab runs last because it removes the object and, recursively, the children it has at
        // that moment; children added afterwards would stay in the scene.
        return Player.Prefab(road);
    }
}
