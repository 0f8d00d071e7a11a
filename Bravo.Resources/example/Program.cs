using System;

namespace Bravo.Resources.Example
{
    /// <summary>
    /// Prints a few values of the resource library. xml\CustomResources.xml beside the program
    /// overrides lblNewFilterItem, so that one shows the custom text instead of the compiled one.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("lblNewFilterItem: {0}", Resources.lblNewFilterItem);
            Console.WriteLine("lblNumberOfCopies: {0}", Resources.lblNumberOfCopies);
            Console.WriteLine("Msg_UpdateDataError: {0}", Resources.Msg_UpdateDataError);
            Console.WriteLine("Line: {0} {1}x{2}", Resources.Line.GetType().Name, Resources.Line.Width, Resources.Line.Height);
            Console.WriteLine("Message: {0} {1}x{2}", Resources.Message.GetType().Name, Resources.Message.Width, Resources.Message.Height);
        }
    }
}
