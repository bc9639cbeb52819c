/*
 * Debug writes a titled line to standard error, and BaseConfig<T>.Current holds one shared
 * instance for each T.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin.Shared;

public class FrmWithCallBack : UIForm { }

public static class App
{
	public static List<Form> TranslateForms { get; } = new List<Form>();

	public static void Debug(string message, string title) => Console.Error.WriteLine($"{title}: {message}");
}

public class BaseConfig<T> where T : new()
{
	public static T Current { get; } = new T();
}
