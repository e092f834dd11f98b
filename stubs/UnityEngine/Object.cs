// A plain stand-in for the Unity engine: objects, components and the messages the engine sends them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}
	
	public class Component : Object {
		public GameObject gameObject;
	}
	
	public class MonoBehaviour : Component {
	}
	
	public class GameObject : Object {
		/// <summary>
		/// Every object made so far, newest last; Camera.main looks here.
		/// </summary>
		public static List< GameObject > all = new List< GameObject >();
		public string tag = "Untagged";
		private List< Component > components = new List< Component >();
		
		public GameObject( string name ) {
			this.name = name;
			all.Add( this );
		}
		
		public T AddComponent< T >() where T : Component, new() {
			return (T)Add( new T() );
		}
		
		/// <summary>
		/// Makes the UnityEngine type of that name, e.g. "AudioSource".
		/// </summary>
		public Component AddComponent( string className ) {
			return Add( (Component)Activator.CreateInstance( typeof( GameObject ).Assembly.GetType( "UnityEngine." + className ) ) );
		}
		
		public T GetComponent< T >() where T : Component {
			return (T)components.Find( c => c is T );
		}
		
		/// <summary>
		/// Calls the method of that name, private ones included, on each component that has it.
		/// </summary>
		public void SendMessage( string methodName ) {
			foreach ( Component component in components.ToArray() ) {
				MethodInfo method = component.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes );
				if ( method != null ) method.Invoke( component, null );
			}
		}
		
		private Component Add( Component component ) {
			component.gameObject = this;
			components.Add( component );
			return component;
		}
	}
	
	public class Camera : Component {
		public Color backgroundColor;
		
		/// <summary>
		/// The camera on the newest object tagged "MainCamera", or null.
		/// </summary>
		public static Camera main {
			get {
				GameObject cameraObject = GameObject.all.FindLast( o => o.tag == "MainCamera" );
				return cameraObject == null ? null : cameraObject.GetComponent< Camera >();
			}
		}
	}
	
	public struct Color {
		public float r, g, b, a;
		
		public Color( float r, float g, float b, float a ) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public static Color black { get { return new Color( 0f, 0f, 0f, 1f ); } }
		public static Color white { get { return new Color( 1f, 1f, 1f, 1f ); } }
	}
	
	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}
	
	public static class Time {
		/// <summary>
		/// Seconds since the last frame; the start sets it before each frame.
		/// </summary>
		public static float deltaTime;
	}
}
