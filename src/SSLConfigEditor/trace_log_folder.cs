/*
 * Declares an empty class with no fields or methods in this namespace.
 */
namespace SSLConfigEditor {
    class trace_log_folder {
    }
}
