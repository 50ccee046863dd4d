/// <summary>
/// The part of the editor's configuration that the editor itself does not parse: it is handed on
/// to the windows that show plug-in parameters.
/// </summary>
public class ParticleEditorConfigClass
{
}
