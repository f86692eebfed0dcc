/*
 * Declares the WPF application class for this namespace; it adds no members.
 */
using System.Windows;

namespace AnthraxMenu
{
    public class App : Application
    {
    }
}
