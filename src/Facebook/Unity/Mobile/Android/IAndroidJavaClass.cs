namespace Facebook.Unity.Mobile.Android
{
  internal interface IAndroidJavaClass
  {
    /// <summary>
    /// Overload for methods with no return value. Use CallStatic&lt;T&gt; to read a result.
    /// </summary>
    void CallStatic(string methodName, params object[] args);

    /// <summary>
    /// Calls a static method on the managed class.
    /// </summary>
    /// <param name='methodName'>
    /// Method name.
    /// </param>
    /// <typeparam name='T'>
    /// Return type of the method.
    /// </typeparam>
    T CallStatic<T>(string methodName);
  }
}
