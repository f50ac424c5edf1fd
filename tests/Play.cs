using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts and the engine keep their state in statics: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads a level of the example afresh, as a new run of it would, and feeds it host
/// events as the example reads them.
/// </summary>
public abstract class Play {

	static readonly (FieldInfo field, object value)[] first = new[] { typeof(Arrow).Assembly, typeof(Engine).Assembly }
		.SelectMany(assembly => assembly.GetTypes()).Where(type => !type.ContainsGenericParameters)
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(field => !field.IsLiteral && !field.IsInitOnly).Select(field => (field, field.GetValue(null))).ToArray();

	/// <summary>The statics of the game and the engine go back to their first values, and the level loads.</summary>
	protected static void Load (string level) {
		foreach ((FieldInfo field, object value) in first)
			field.SetValue(null, value is ICollection ? System.Activator.CreateInstance(field.FieldType) : value);
		Host.Load(level);
	}

	/// <summary>The ball's velocity.</summary>
	protected static Vector3 Ball () { return GameObject.Find("Ball").rigidbody.velocity; }

	protected static void Do (params string[] lines) {
		foreach (string line in lines) Assert.Equal("", Host.Do(line));
	}
}
