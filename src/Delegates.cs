/*
 * Declares two parameterless delegate types.
 */
namespace MultiLabUser {
    public delegate void InputPasswordDelegate();
    
    /// <summary>
    /// Returns a bool result, unlike the void delegate above.
    /// </summary>
    public delegate bool SendUserListDelegate();
}
