// Stand-in for Yarn Spinner 1 for Unity (not available here): the YarnProgram asset, here holding the plain .yarn
// source text that DialogueRunner.Add compiles; and the YarnSpinner namespace that some game files import.
using UnityEngine;

public class YarnProgram : ScriptableObject
{
    /// <summary>The .yarn text: nodes of title:/---/===.</summary>
    [TextArea] public string source = "";

    /// <summary>Makes a program asset from .yarn text, as the importer does from a .yarn file.</summary>
    public static YarnProgram FromText(string name, string text)
    {
        var program = CreateInstance<YarnProgram>();
        program.name = name;
        program.source = text ?? "";
        return program;
    }
}

namespace YarnSpinner
{
    /// <summary>Nothing of this namespace is used; the game imports it, so it must exist.</summary>
    public static class YarnSpinnerNamespace { }
}
