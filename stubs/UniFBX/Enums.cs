// Stand-in for UniFBX: the import setting enums its serialized settings use.
namespace ALLAVAN
{
    public enum Imported { No, Yes }
    public enum ImportMethode { FBX, Unity }
    public enum AnimationMethode { Legacy, Mecanim }
    public enum NormalMethode { Imported, Calculated }
    public enum ColliderType { None, Box, Mesh }
}
