// スタンドイン: 外部ライブラリの名前空間 ExternalInterface。019 の CreateSketchFillet.cs が using するが、
// そこから使う型はない。空の名前空間はアセンブリを越えて見えないため、このファイルはアドインにも
// コンパイルに加える(039_BRIVIMEXESSWAT/Addin.csproj の 019)。
namespace ExternalInterface
{
}
