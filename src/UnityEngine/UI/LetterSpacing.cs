/*
 * Spreads the characters of a UI Text apart by shifting each character's quad along x after Unity
 * builds the text mesh. ModifyMesh pulls the triangle stream, ModifyVertices moves six vertices
 * per character, and the mesh is rebuilt from the edited list. Offsets restart on each line, and
 * centred or right alignment shifts the whole line back so it stays anchored.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI {
    [AddComponentMenu("UI/Effects/Letter Spacing", 14)]
    public class LetterSpacing : BaseMeshEffect {
        [SerializeField]
        float m_spacing = 0;
        public float spacing {
            get { return m_spacing; }
            // Assigning the same value returns early; a change marks the graphic's vertices dirty
            // so the mesh is rebuilt with the new spacing.
            set {
                if (m_spacing == value)
                    return;

                m_spacing = value;

                if (graphic != null) {
                    graphic.SetVerticesDirty ();
                }
            }
        }

        protected LetterSpacing () { }

        public void ModifyVertices(List<UIVertex> verts) {
            if (!IsActive ())
                return;

            var text = GetComponent<Text> ();
            if (text == null) {
                Debug.LogWarning ("LetterSpacing: Missing Text component");
                return;
            }

            var lines = text.text.Split('\n');

            Vector3 letterOffset;
            // Spacing is a percentage of the font size; e.g. spacing 10 at fontSize 40 gives 4
            // units between neighbouring letters.
            float distance = spacing*text.fontSize/100;
            float alignmentFactor=0;
            // All nine anchors are covered: left keeps the first letter fixed, centre shifts back
            // by half the added width, right by all of it.
            switch(text.alignment){
            case TextAnchor.UpperLeft:
            case TextAnchor.MiddleLeft:
            case TextAnchor.LowerLeft:
                alignmentFactor=0;
                break;

            case TextAnchor.UpperCenter:
            case TextAnchor.MiddleCenter:
            case TextAnchor.LowerCenter:
                alignmentFactor=0.5f;
                break;

            case TextAnchor.UpperRight:
            case TextAnchor.MiddleRight:
            case TextAnchor.LowerRight:
                alignmentFactor=1f;
                break;
            }

            int letter = 0;
            for (int i = 0; i < lines.Length; i++) {
                var line = lines[i];
                // For a centred 5-character line with distance 4, lineOffset is 4*4*0.5 = 8, so
                // letters move by -8, -4, 0, 4 and 8 and the line stays centred.
                float lineOffset = (line.Length-1)*distance*alignmentFactor;

                for (int j = 0; j < line.Length; j++) {
                    // Each character takes six consecutive vertices in the triangle stream, two
                    // triangles per quad.
                    int index = letter*6;
                    int index1 = letter*6+1;
                    int index2 = letter*6+2;
                    int index3 = letter*6+3;
                    int index4 = letter*6+4;
                    int index5 = letter*6+5;

                    // Stops once this letter's fourth vertex lies past the end of the list, e.g.
                    // when the text has more characters than the mesh has quads.
                    if(index3>verts.Count-1){
                        return;
                    }

                    UIVertex character1 = verts[index];
                    UIVertex character2 = verts[index1];
                    UIVertex character3 = verts[index2];
                    UIVertex character4 = verts[index3];
                    UIVertex character5 = verts[index4];
                    UIVertex character6 = verts[index5];

                    letterOffset = Vector3.right*(distance*j-lineOffset);

                    character1.position += letterOffset;
                    character2.position += letterOffset;
                    character3.position += letterOffset;
                    character4.position += letterOffset;
                    character5.position += letterOffset;
                    character6.position += letterOffset;

                    verts[index] = character1;
                    verts[index1] = character2;
                    verts[index2] = character3;
                    verts[index3] = character4;
                    verts[index4] = character5;
                    verts[index5] = character6;
                    letter++;
                }

                // Counts the '\n' between lines as one six-vertex slot, matching the stream layout
                // this indexing assumes.
                letter++;
            }
        }

        public override void ModifyMesh(VertexHelper vh) {
            if (!IsActive ())
                return;

            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);

            ModifyVertices (verts);

            // The edits were made to a copied list, so the helper is cleared and refilled from it
            // for them to take effect.
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }
    }
}
