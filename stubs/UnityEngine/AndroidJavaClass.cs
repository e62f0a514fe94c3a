// Stand-in for the Unity engine (which can't be had here): a Java class is the class of the same
// full name in stubs/, in the assembly named by a part of that name.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaClass
	{
		Type type;

		public AndroidJavaClass(string className)
		{
			for (string assembly = className; type == null && assembly.Contains('.'); )
			{
				assembly = assembly.Substring(0, assembly.LastIndexOf('.'));
				try
				{
					type = Assembly.Load(assembly).GetType(className);
				}
				catch (FileNotFoundException)
				{
				}
			}
			if (type == null)
			{
				throw new TypeLoadException("java.lang.ClassNotFoundException: " + className);
			}
		}

		public void CallStatic(string methodName, params object[] args)
		{
			CallStatic<object>(methodName, args);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			return (ReturnType)type.GetMethod(methodName).Invoke(null, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
