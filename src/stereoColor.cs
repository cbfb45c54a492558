/// <summary>
/// The anaglyph colour pair that StereoManagerJS applies: red/cyan or magenta/green glasses.
/// </summary>
public enum stereoColor { RedCyan, MagentaGreen }
