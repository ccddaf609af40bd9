/*
 * Gives T one instance, built through its parameterless constructor on first Instance read.
 */
using System;

public abstract class Singleton<T> where T : class, new()
{
    private static readonly Lazy<T> instance = new Lazy<T>(() => new T());
    public static T Instance { get { return instance.Value; } }
}
