// Stand-in for the native video engine, which is a renderer and a device driver and is not rebuilt
// here: a table of native objects by handle, each with its class name, properties, sub-objects,
// bound event bridges and the calls made on it. It decodes, renders and captures nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vcl.Native
{
	/// <summary>One native object of the engine's table.</summary>
	public class NativeObject
	{
		public readonly int Handle;
		public readonly string ClassName;
		internal int Parent;
		public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
		public readonly Dictionary<string, int> Children = new Dictionary<string, int>();
		public readonly Dictionary<string, object> Events = new Dictionary<string, object>();
		public readonly List<string> Calls = new List<string>();

		internal NativeObject( int handle, string className )
		{
			Handle = handle;
			ClassName = className;
		}
	}

	/// <summary>
	/// The engine's object table. Every call tolerates handle 0 and unknown handles: reads give the
	/// type's empty value, writes and calls are dropped.
	/// </summary>
	public static class NativeEngine
	{
		static readonly object s_Lock = new object();
		static readonly Dictionary<int, NativeObject> s_Objects = new Dictionary<int, NativeObject>();
		static readonly Dictionary<string, object[]> s_Defaults = new Dictionary<string, object[]>();
		static int s_LastHandle;

		/// <summary>Declares the values a new object of the class starts with (name, value, name, value…).</summary>
		public static void Declare( string className, params object[] namesAndValues )
		{
			lock( s_Lock )
				s_Defaults[ className ] = namesAndValues;
		}

		public static int Create( string className )
		{
			lock( s_Lock )
			{
				NativeObject obj = new NativeObject( ++s_LastHandle, className );
				object[] values;
				if( s_Defaults.TryGetValue( className, out values ) )
					for( int i = 0; i + 1 < values.Length; i += 2 )
						obj.Properties[ (string)values[ i ] ] = values[ i + 1 ];

				s_Objects[ obj.Handle ] = obj;
				return obj.Handle;
			}
		}

		public static NativeObject Find( int handle )
		{
			lock( s_Lock )
			{
				NativeObject obj;
				s_Objects.TryGetValue( handle, out obj );
				return obj;
			}
		}

		/// <summary>The sub-object of that name (class "Owner.Name"), made on first use; 0 for handle 0.</summary>
		public static int GetChild( int handle, string name )
		{
			lock( s_Lock )
			{
				NativeObject obj = Find( handle );
				if( obj == null )
					return 0;

				int child;
				if( ! obj.Children.TryGetValue( name, out child ) )
				{
					obj.Children[ name ] = child = Create( obj.ClassName + "." + name.TrimEnd( "0123456789".ToCharArray() ) );
					Find( child ).Parent = handle;
				}

				return child;
			}
		}

		/// <summary>Destroys the object with its sub-objects; a sub-object leaves its owner.</summary>
		public static void Destroy( int handle )
		{
			lock( s_Lock )
			{
				NativeObject obj = Find( handle );
				if( obj == null )
					return;

				s_Objects.Remove( handle );
				NativeObject parent = Find( obj.Parent );
				if( parent != null )
					parent.Children.Remove( parent.Children.First( pair => pair.Value == handle ).Key );

				foreach( int child in obj.Children.Values.ToArray() )
					Destroy( child );
			}
		}

		public static object Get( int handle, string name )
		{
			lock( s_Lock )
			{
				NativeObject obj = Find( handle );
				object value = null;
				if( obj != null )
					obj.Properties.TryGetValue( name, out value );

				return value;
			}
		}

		/// <summary>Reads a property; an unset one reads 0, false or "".</summary>
		public static T Get<T>( int handle, string name )
		{
			object value = Get( handle, name );
			if( value == null )
				return ( typeof( T ) == typeof( string ) ) ? (T)(object)"" : default( T );

			return (T)ChangeType( value, typeof( T ) );
		}

		public static void Set( int handle, string name, object value )
		{
			lock( s_Lock )
			{
				NativeObject obj = Find( handle );
				if( obj != null )
					obj.Properties[ name ] = value;
			}
		}

		/// <summary>
		/// Records a method call made on the object, as "Name" or "Name(arg, …)"; false when there is
		/// no such object.
		/// </summary>
		public static bool Call( int handle, string method, params object[] args )
		{
			lock( s_Lock )
			{
				NativeObject obj = Find( handle );
				if( obj != null )
					obj.Calls.Add( args.Length == 0 ? method : method + "(" + string.Join( ", ", args ) + ")" );

				return obj != null;
			}
		}

		/// <summary>Binds an event bridge to an event of the object; one bridge per event.</summary>
		public static void Bind( int handle, string eventName, object bridge )
		{
			lock( s_Lock )
			{
				NativeObject obj = Find( handle );
				if( obj != null )
					obj.Events[ eventName ] = bridge;
			}
		}

		public static void Unbind( int handle, string eventName )
		{
			lock( s_Lock )
			{
				NativeObject obj = Find( handle );
				if( obj != null )
					obj.Events.Remove( eventName );
			}
		}

		/// <summary>
		/// Raises a native event as the engine would: the bound bridge's Delegate is called with the
		/// handle as first argument, then args. Returns args with the values that came back through
		/// ref parameters, or null when no bridge is bound.
		/// </summary>
		public static object[] Raise( int handle, string eventName, params object[] args )
		{
			object bridge;
			lock( s_Lock )
			{
				NativeObject obj = Find( handle );
				if( obj == null || ! obj.Events.TryGetValue( eventName, out bridge ) )
					return null;
			}

			System.Reflection.MethodInfo method = bridge.GetType().GetMethod( "Delegate" );
			System.Reflection.ParameterInfo[] parameters = method.GetParameters();
			object[] callArgs = new object[ parameters.Length ];
			callArgs[ 0 ] = handle;
			for( int i = 1; i < parameters.Length; i ++ )
			{
				Type type = parameters[ i ].ParameterType;
				callArgs[ i ] = ChangeType( args[ i - 1 ], type.IsByRef ? type.GetElementType() : type );
			}

			method.Invoke( bridge, callArgs );
			Array.Copy( callArgs, 1, args, 0, args.Length );
			return args;
		}

		static object ChangeType( object value, Type type )
		{
			if( type.IsEnum )
				return Enum.ToObject( type, value );
			if( value is bool && type != typeof( bool ) )
				value = (bool)value ? 1 : 0;
			if( value.GetType().IsEnum && type != typeof( object ) )
				value = Convert.ToInt64( value );
			return type.IsInstanceOfType( value ) ? value : Convert.ChangeType( value, type );
		}
	}
}
