// The same pulse as ButtonEffect, on the sofa that matches the sample.
public class ScaleBtnEffect : ButtonEffect {
}
