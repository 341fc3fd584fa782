/*
 * Provides a static method that accepts a message and does nothing with it.
 */
namespace elrovo{
    class Logger{
        public static void LogMessageToFile(string message){
        }
    }
}
