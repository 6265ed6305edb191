/// <summary>
/// Callback receiving a bundle name and its loading progress value.
/// </summary>
public delegate void onLoadProgress(string bundleName, float progress);
