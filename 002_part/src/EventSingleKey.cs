using System;
using System.Runtime.InteropServices;
using MelsaTec;

/// <summary>
/// Maps each abstract engine hook of GameInterop one to one onto an export of SilverDollar.dll, all
/// using the cdecl calling convention.
/// </summary>
public class EventSingleKey : GameInterop
{
	[DllImport("SilverDollar.dll", EntryPoint = "InitGame", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern void SD_InitGame();

	[DllImport("SilverDollar.dll", EntryPoint = "InitLibrary", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern void SD_InitLibrary();

	[DllImport("SilverDollar.dll", EntryPoint = "Shutdown", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern void SD_Shutdown();

	[DllImport("SilverDollar.dll", EntryPoint = "QuitApp", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern void SD_QuitApp();

	[DllImport("SilverDollar.dll", EntryPoint = "FirstRun", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern int SD_FirstRun();

	[DllImport("SilverDollar.dll", EntryPoint = "SendKeyDown", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern void SD_SendKeyDown(int keyCode);

	[DllImport("SilverDollar.dll", EntryPoint = "SendKeyUp", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern void SD_SendKeyUp(int keyCode);

	/// <summary>
	/// The native side keeps a pointer to the callback. The delegate passed in must stay referenced
	/// by managed code for as long as the engine may call it, or the garbage collector can free it.
	/// </summary>
	[DllImport("SilverDollar.dll", EntryPoint = "SetDisplayAlertCallback", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern void SD_SetDisplayAlertCallback(MulticastDelegate callback);

	[DllImport("SilverDollar.dll", EntryPoint = "SetQuitAppCallback", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern void SD_SetQuitAppCallback(MulticastDelegate callback);

	/// <summary>
	/// Library setup. It runs before any other engine call that depends on it.
	/// </summary>
	public override void InitLibrary_Call()
	{
		SD_InitLibrary();
	}

	/// <summary>
	/// Returns the engine's own int result unchanged. Its meaning is decided by the base form.
	/// </summary>
	public override int FirstRun_Call()
	{
		return SD_FirstRun();
	}

	public override void InitGame_Call()
	{
		SD_InitGame();
	}

	/// <summary>
	/// The key code is passed through as received, with no translation.
	/// </summary>
	public override void SendKeyDown_Call(int parameters)
	{
		SD_SendKeyDown(parameters);
	}

	public override void SendKeyUp_Call(int context)
	{
		SD_SendKeyUp(context);
	}

	public override void SetDisplayAlertCallback_Call(GameInterop.DisplayAlertCallback value)
	{
		SD_SetDisplayAlertCallback(value);
	}

	public override void SetQuitAppCallback_Call(GameInterop.VoidCallback index)
	{
		SD_SetQuitAppCallback(index);
	}

	/// <summary>
	/// Shutdown and QuitApp are separate exports; each base hook reaches exactly one of them.
	/// </summary>
	public override void Shutdown_Call()
	{
		SD_Shutdown();
	}

	public override void QuitApp_Call()
	{
		SD_QuitApp();
	}
}
