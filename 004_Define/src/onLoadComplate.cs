/// <summary>
/// Callback receiving the name of a bundle that finished loading.
/// </summary>
public delegate void onLoadComplate(string bundleName);
