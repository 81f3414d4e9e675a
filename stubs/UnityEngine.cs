// A plain stand-in for the Unity engine, not Unity: only the members that the game's scripts and the
// example call, with the engine's behaviour where the scripts depend on it (messages, tags, the
// lifecycle, scene loads at the end of the frame, PlayerPrefs kept in a plain text file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum ScreenOrientation { LandscapeLeft }
	public struct Color {}

	public class Object {
		public string name;

		public static implicit operator bool(Object obj){ return (object)obj != null; }

		/// <summary>
		/// Active GameObjects and the components on them; the array's element type is the type asked for.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type){
			Object[] found = GameObject.all.Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.Prepend<Object>(g)).Where(type.IsInstanceOfType).ToArray();
			Object[] typed = (Object[])Array.CreateInstance(type, found.Length);
			found.CopyTo(typed, 0);
			return typed;
		}

		public static Object FindObjectOfType(Type type){
			return FindObjectsOfType(type).FirstOrDefault();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public void SendMessage(string method_name){
			gameObject.SendMessage(method_name);
		}
	}

	public class Behaviour : Component {}
	public class MonoBehaviour : Behaviour {}
	public class Sprite : Object {}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public GameObject parent;
		bool active_self = true, awoken, started;

		public GameObject(string name, GameObject parent = null){
			this.name = name;
			this.parent = parent;
			all.Add(this);
		}

		public bool activeInHierarchy {
			get { return active_self && (parent == null || parent.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value){
			bool was_active = activeInHierarchy;
			active_self = value;
			if(!was_active && activeInHierarchy)
				enable();
		}

		/// <summary>
		/// Awake the first time, then OnEnable, for this object and its active children; Start waits for the end of the frame.
		/// </summary>
		internal void enable(){
			if(!active_self)
				return;
			if(!awoken){
				awoken = true;
				message("Awake", null);
			}
			message("OnEnable", null);
			foreach(GameObject child in all.Where(g => g.parent == this).ToList())
				child.enable();
		}

		internal static void start_all(){
			GameObject next;
			while((next = all.FirstOrDefault(g => g.activeInHierarchy && !g.started)) != null){
				next.started = true;
				next.message("Start", null);
			}
		}

		public void SendMessage(string method_name, SendMessageOptions options){
			SendMessage(method_name, null, options);
		}

		public void SendMessage(string method_name, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver){
			if(!activeInHierarchy)
				return;
			if(!message(method_name, value) && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + method_name + " has no receiver!");
		}

		/// <summary>
		/// Calls the method of that name, public or private, on each MonoBehaviour, with the value where it takes one.
		/// </summary>
		bool message(string method_name, object value){
			bool received = false;
			foreach(MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()){
				MethodInfo method = behaviour.GetType().GetMethod(method_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(method == null)
					continue;
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
				received = true;
			}
			return received;
		}

		public static GameObject Find(string name){
			return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag){
			return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Camera : Behaviour {
		public static Camera main {
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}
	}

	public class AudioSource : Behaviour {
		public float volume = 1;

		public void Play(){
			Debug.Log("AudioSource " + gameObject.name + " plays at volume " + volume);
		}
	}

	/// <summary>
	/// Kept in a plain text file, a line a key: the path from UNITY_PLAYERPREFS, else playerprefs.txt here.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs;
		static string loaded_path;

		static string path {
			get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "playerprefs.txt"; }
		}

		static Dictionary<string, object> stored {
			get {
				if(loaded_path != path){
					loaded_path = path;
					prefs = new Dictionary<string, object>();
					foreach(string[] line in File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t')) : new string[0][])
						prefs[line[0]] = line[1] == "int" ? int.Parse(line[2]) : line[1] == "float" ? float.Parse(line[2], System.Globalization.CultureInfo.InvariantCulture) : (object)line[2];
				}
				return prefs;
			}
		}

		static void set(string key, object value){
			stored[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture)));
		}

		public static bool HasKey(string key){ return stored.ContainsKey(key); }
		public static int GetInt(string key, int default_value = 0){ return stored.TryGetValue(key, out object v) && v is int i ? i : default_value; }
		public static float GetFloat(string key){ return stored.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static void SetInt(string key, int value){ set(key, value); }
		public static void SetFloat(string key, float value){ set(key, value); }
		public static void SetString(string key, string value){ set(key, value); }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int sleepTimeout;
		public static ScreenOrientation orientation;
	}

	public static class Application {
		public static bool quit_called;

		public static void OpenURL(string url){
			Debug.Log("Application.OpenURL " + url);
		}

		public static void Quit(){
			quit_called = true;
			Debug.Log("Application.Quit");
		}
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max){ return Math.Clamp(value, min, max); }
	}

	public static class Debug {
		public static void Log(object message){ Console.WriteLine(message); }
	}
}

namespace UnityEngine.UI {
	public class Button : Behaviour { public bool interactable = true; }
	public class Slider : Behaviour { public float value; }
	public class Text : Behaviour { public string text; }
}

namespace UnityEngine.SceneManagement {
	public struct Scene { public int buildIndex; }

	public static class SceneManager {
		/// <summary>
		/// The build's scene table and the builder of a scene's objects, both handed in by the player.
		/// </summary>
		public static string[] scenes_in_build;
		public static Action<string> build_scene;
		static string pending;
		static int active_index;

		public static void LoadScene(string scene_name){
			pending = scene_name;
		}

		public static Scene GetActiveScene(){
			return new Scene { buildIndex = active_index };
		}

		/// <summary>
		/// The end of a frame: Start for objects newly active, then a requested scene load.
		/// </summary>
		public static void end_frame(){
			GameObject.start_all();
			while(pending != null){
				string scene_name = pending;
				pending = null;
				Debug.Log("SceneManager.LoadScene " + scene_name);
				active_index = Array.IndexOf(scenes_in_build, scene_name);
				GameObject.all.Clear();
				build_scene(scene_name);
				foreach(GameObject root in GameObject.all.Where(g => g.parent == null).ToList())
					root.enable();
				GameObject.start_all();
			}
		}
	}
}
