// Stand-in for the Unity engine, which is not rebuilt: only the members the scripts call, with coroutines moved on by MonoBehaviour.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour {
		static List<(MonoBehaviour owner, string name, IEnumerator routine)> coroutines = new List<(MonoBehaviour, string, IEnumerator)>();

		public void StartCoroutine(string methodName){
			IEnumerator routine = (IEnumerator)Call(methodName);
			if(routine.MoveNext()){
				coroutines.Add((this, methodName, routine));
			}
		}

		public void StopCoroutine(string methodName){
			coroutines.RemoveAll(c => c.owner == this && c.name == methodName);
		}

		public void SendMessage(string methodName){
			// A missing method is silently skipped here; Unity by default logs a no-receiver
			// error.
			Call(methodName);
		}

		object Call(string methodName){
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method?.Invoke(this, null);
		}

		public static void Frame(float seconds){
			foreach(var c in coroutines.ToArray()){
				if(c.routine.Current is WaitForSeconds wait && (wait.seconds -= seconds * Time.timeScale) > 0){
					continue;
				}
				if(!c.routine.MoveNext()){
					coroutines.Remove(c);
				}
			}
		}
	}

	public class WaitForSeconds {
		public double seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public class GameObject {
		string name;
		public bool activeSelf;

		public GameObject(string name){
			this.name = name;
		}

		public void SetActive(bool value){
			activeSelf = value;
			Debug.Log(name + (value ? " shown" : " hidden"));
		}
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}

		public static void LogWarning(object message){
			Console.WriteLine(message);
		}
	}

	public static class Time {
		static float scale = 1;

		public static float timeScale {
			get { return scale; }
			// Setting the scale logs it here; Unity logs nothing.
			set { scale = value; Debug.Log("Time scale " + value); }
		}
	}
}
