/*
 * Holds one key and its value as two settable strings, with no checks.
 */
namespace Ac.Products
{
  public class Parameter
  {
    public string Key { get; set; }
    public string Value { get; set; }
  }
}
